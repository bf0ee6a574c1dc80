/*
 * Each frame, shows a vortex effect only on day 2 within vortexRange of the object named Jim,
 * plays the pet's audio at full volume only on day 2, and shows the name label within slightRange
 * on any day.
 */
using UnityEngine;

public class Day2Pet : MonoBehaviour {

	public GameObject vfxVortex;
	public float vortexRange = 215f;
	
	public AudioClip sfxIndicator;
	private AudioSource audio;
	
	public float dist;
	public GameObject hiJim;
	public float slightRange = 30f;
	public GameObject gameName;
	
	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
		audio.volume = 0f;
		// Start must find an object named Jim, since Update reads its position every frame.
		hiJim = GameObject.Find ("Jim");
	}
	
	// Update is called once per frame
	void Update () {
		dist = Vector3.Distance(transform.position, hiJim.transform.position);
		
		if (ProtoGui.Instance.dayCounter == 2 && dist <= vortexRange) {
			vfxVortex.gameObject.SetActive(true);
		} else {
			vfxVortex.gameObject.SetActive(false);
		}
		if (ProtoGui.Instance.dayCounter == 2) {
			audio.volume = 1f;
		} else {
			audio.volume = 0f;
		}
		if (dist <= slightRange) {
			gameName.gameObject.SetActive(true);
		} else {
			gameName.gameObject.SetActive(false);
		}
	}
}
