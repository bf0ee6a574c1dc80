using UnityEngine;

/// <summary>
/// Day-5 pet component with no behaviour yet.
/// </summary>
public class PetTalk5B : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
