using UnityEngine;

/// <summary>
/// Holds the death dirge clip, played on request.
/// </summary>
public class sfxManager : MonoBehaviour {

	public AudioClip sfxDeathDirge;

	private static sfxManager instance;
	public static sfxManager Instance {
		get { return instance; }
	}

	void Awake () {
		instance = this;
	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Plays the dirge once over any sound already playing.
	/// </summary>
	public void OnDeathDirge () {
		audio.PlayOneShot(sfxDeathDirge);
	}
}
