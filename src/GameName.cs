using UnityEngine;
using UnityEngine.UI;

public class GameName : MonoBehaviour
{
	public Camera cameraToLookAt;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Flattening x and z of the offset keeps only the vertical difference, so the tag tilts
		// toward the camera's height but does not swivel to follow it sideways.
		Vector3 v = cameraToLookAt.transform.position - transform.position;
		v.y = v.z = 0.0f;
		transform.LookAt( cameraToLookAt.transform.position - v );
		// LookAt points the forward axis at the camera, which would show the text mirrored; this
		// flip turns the face back toward the viewer.
		transform.Rotate(180, 0, 180);
	}

}
