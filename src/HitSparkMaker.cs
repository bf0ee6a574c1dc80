/*
 * Spawns a copy of vfxHit at this object's position and rotation each time another script calls
 * GotHit through the static Instance.
 */
using UnityEngine;

public class HitSparkMaker : MonoBehaviour {

	private static HitSparkMaker instance;
	public GameObject vfxHit;

	public static HitSparkMaker Instance
	{
		get { return instance; }
	}

	// Use this for initialization
	void Start () 
	{
		// Instance stays null until Start runs, so a GotHit call made earlier than that would find
		// no object.
		instance = this;
	}

	public void GotHit()
	{
		Instantiate (vfxHit, transform.position, transform.rotation);
	}
}
