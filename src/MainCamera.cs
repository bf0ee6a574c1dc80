/*
 * Keeps the camera at YOffset and ZOffset from target each frame, leaving its rotation unchanged.
 */
using UnityEngine;

public class MainCamera : MonoBehaviour 
{
	public GameObject target;
	public float YOffset;
	public float ZOffset;
	
	void Update()
	{
		Vector3 LastCormePos = target.transform.position;		
		transform.position = new Vector3(LastCormePos.x, LastCormePos.y + YOffset, LastCormePos.z + ZOffset);
	}
}
