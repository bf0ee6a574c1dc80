/*
 * Each frame, shows the vortex effect only on day 4 with the object named Jim within vortexRange,
 * and shows the name label within slightRange on any day; this pet sets no audio.
 */
using UnityEngine;

public class Day4Pet : MonoBehaviour {
	
	public GameObject sfxKillPet;
	public GameObject vfxVortex;
	public GameObject vfxBloodSplatter;
	public float vortexRange = 215f;
	
	public AudioClip sfxIndicator;

	public float dist;
	public GameObject hiJim;
	public float slightRange = 30f;
	public GameObject gameName;
	
	// Use this for initialization
	void Start () {
		hiJim = GameObject.Find ("Jim");
	}
	
	// Update is called once per frame
	void Update () {
		// Distance is recomputed every frame and kept public in dist.
		dist = Vector3.Distance(transform.position, hiJim.transform.position);
		
		if (ProtoGui.Instance.dayCounter == 4 && dist <= vortexRange) {
			vfxVortex.gameObject.SetActive(true);
		} else {
			vfxVortex.gameObject.SetActive(false);
		}
		
		if (dist <= slightRange) {
			gameName.gameObject.SetActive(true);
		} else {
			gameName.gameObject.SetActive(false);
		}
	}
}
