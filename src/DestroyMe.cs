using UnityEngine;

public class DestroyMe : MonoBehaviour {
	public float Timer = 5f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Timer -= Time.deltaTime;

		// Destroys at 0.5 rather than 0, so Timer 5 gives about 4.5 seconds.
		if(Timer <= .5)
		{
			Destroy(this.gameObject);
		}
	}
}
