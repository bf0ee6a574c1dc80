using UnityEngine;

/// <summary>
/// Resets rotation each frame so the object never turns, even under a rotating parent.
/// </summary>
public class ShortScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.rotation = Quaternion.identity;
	
	}
}
