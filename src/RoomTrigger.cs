/*
 * Shows the vortex effect while the day's pet goal is met: exactly 5 pets on days up to 4, or
 * exactly 12 on day 5. When the object tagged Jim touches this object in that state, it calls
 * ProtoGui's end-of-day screen. The checks use equality, so a count past the goal hides the vortex
 * and ends no day.
 */
using UnityEngine;

public class RoomTrigger : MonoBehaviour 
{
	public GameObject roomJim;
	public GameObject vfxVortex;
	// Use this for initialization
	void Start () 
	{
		roomJim = GameObject.Find ("Jim");
	}

	// Update is called once per frame
	void Update () 
	{
		if (Jim.Instance.petCounter == 5 && ProtoGui.Instance.dayCounter <= 4)
		{
			vfxVortex.gameObject.SetActive (true);
		}
		else if (Jim.Instance.petCounter == 12 && ProtoGui.Instance.dayCounter == 5)
		{
			vfxVortex.gameObject.SetActive (true);
		}
		else
		{
			vfxVortex.gameObject.SetActive (false);
		}
	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag.Equals ("Jim"))
		{
			if(Jim.Instance.petCounter == 5 && ProtoGui.Instance.dayCounter <= 4)
			{
				ProtoGui.Instance.OnEndofDayScreen();
			}
			else if (Jim.Instance.petCounter == 12 && ProtoGui.Instance.dayCounter == 5)
			{
				ProtoGui.Instance.OnEndofDayScreen();
			}
		}
	}
}
