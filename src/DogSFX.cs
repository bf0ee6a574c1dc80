using UnityEngine;

public class DogSFX : MonoBehaviour {

	public AudioClip sfxPanting;
	public AudioClip sfxBark;
	public AudioClip sfxVortex;

	AudioSource audio;
	// Use this for initialization
	void Start () {

		audio = GetComponent<AudioSource>();

	}
	
	// Update is called once per frame
	void Update () {

		// From day 4 on, the source's main clip is the vortex sound. Nothing here switches it
		// back.
		if(ProtoGui.Instance.dayCounter == 4f)
		{
			audio.clip = sfxVortex;
		}

	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag.Equals( "Jim" ))
		{
			// PlayOneShot layers the bark over whatever clip is playing.
			audio.PlayOneShot( sfxBark );
			
		}
		
	}
}
