/*
 * Each frame turns this object to share the main camera's facing and up direction.
 */
using UnityEngine;

public class CameraFacingBillboard : MonoBehaviour {
	void Update () 
	{
		transform.LookAt (transform.position + Camera.main.transform.rotation * Vector3.back, 
		                                        Camera.main.transform.rotation * Vector3.up);
	}
}
