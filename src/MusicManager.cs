/*
 * Awake finds the GameplayMusic child's audio source. OnMusicFade eases this object's own source
 * toward silence and the music toward 0.8.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour 
{
	public AudioSource music;
	public float musicFadeSpeed = 1.0f;

	void Awake()
	{
		music = transform.Find("GameplayMusic").audio;
	}

	void OnMusicFade()
	{
		audio.volume = Mathf.Lerp (audio.volume, 0.0f, musicFadeSpeed * Time.deltaTime);
		music.volume = Mathf.Lerp (music.volume, 0.8f, musicFadeSpeed * Time.deltaTime);
	}
}
