/*
 * Each frame, shows or hides a vortex effect and a name label and sets the pet's audio volume,
 * based on ProtoGui's day counter and the distance to the object named Jim.
 */
using UnityEngine;

public class Day1Pet : MonoBehaviour {

	public GameObject vfxVortex;
	public float vortexRange = 215f;

	public AudioClip sfxIndicator;
	private AudioSource audio;

	public GameObject vfxPickup;
	public float dist;
	public GameObject hiJim;
	public float slightRange = 30f;
	public GameObject gameName;

	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
		audio.volume = 0f;
		hiJim = GameObject.Find ("Jim");
	}
	
	// Update is called once per frame
	void Update () {
		dist = Vector3.Distance(transform.position, hiJim.transform.position);

		// Example: on day 1 at distance 100 the vortex shows (100 <= 215) but the label stays
		// hidden (100 > 30).
		if (ProtoGui.Instance.dayCounter == 1 && dist <= vortexRange) {
			vfxVortex.gameObject.SetActive(true);
		} else {
			vfxVortex.gameObject.SetActive(false);
		}
		if (ProtoGui.Instance.dayCounter == 1) {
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
