/*
 * A single audio controller that Awake registers as Instance. Each Update turns its volume fully
 * on only while inAbbey is set and the pet and day counters match one of two combinations.
 * Otherwise the volume is zero.
 */
using UnityEngine;

public class RoomTriggerSFX : MonoBehaviour {

	AudioSource audio;
	public bool inAbbey;	
	private static RoomTriggerSFX instance;

	public static RoomTriggerSFX Instance
	{
		get {return instance;}
	}
	
	void Start () 
	{
	audio=GetComponent<AudioSource>();
	audio.volume=0;
	}
	
	void Awake () 
	{
	inAbbey=false;
	instance=this;	
	}
	
	void Update () 
	{
	if (Jim.Instance.petCounter==5 && ProtoGui.Instance.dayCounter<=4 && inAbbey==true) {audio.volume=1;}
	else if ((Jim.Instance.petCounter==12) && ProtoGui.Instance.dayCounter==5 && inAbbey==true) {audio.volume=1;}
	else {audio.volume=0;}	
	}
}
