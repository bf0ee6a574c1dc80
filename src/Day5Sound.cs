using UnityEngine;

public class Day5Sound : MonoBehaviour {

	public AudioClip sfxIndicator;

	AudioSource audio;
	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
		audio.volume = 0f; 
	}
	
	// Update is called once per frame
	void Update () {

		// Volume is set every frame, so the sound mutes again once the day is no longer 5.
		if(ProtoGui.Instance.dayCounter == 5f)
		{
						audio.volume = 1f;
		}
		else
		{
			audio.volume = 0f;

		}

	}
}
