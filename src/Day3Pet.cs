/*
 * Each frame, shows a vortex effect only on day 3 within vortexRange of the object named Jim,
 * plays the pet's audio at full volume only on day 3, and shows the name label within slightRange
 * on any day.
 */
using UnityEngine;

public class Day3Pet : MonoBehaviour {

	public GameObject vfxVortex;
	public GameObject vfxBloodSplatter;
	public float vortexRange = 220f;
	
	public AudioClip sfxIndicator;
	private AudioSource audio;
	
	public float dist;
	public GameObject hiJim;
	/// <summary>
	/// At distance 35 the label shows on any day, since 35 &lt;= 40; at 41 it hides.
	/// </summary>
	public float slightRange = 40f;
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
		
		if (ProtoGui.Instance.dayCounter == 3 && dist <= vortexRange) {
			vfxVortex.gameObject.SetActive(true);
		} else {
			vfxVortex.gameObject.SetActive(false);
		}
		if (ProtoGui.Instance.dayCounter == 3) {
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
