/*
 * Day-4 pet. While touching an interacting object tagged Jim on day 4 it sets isTalking. Two
 * DialogNext calls show one line, then end the dialog, show crossout 2, pick the pet up and leave
 * a blood splatter.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetTalk4B : MonoBehaviour{
	
	public bool isTalking;
	public GameObject vfxBloodSplatter;
	public float dialogCounter;
	private static PetTalk4B instance;
	public static PetTalk4B Instance {
		get { return instance; }
	}
	
	public AudioClip sfxButtonPress;
	
	
	void Awake () {
		instance = this;
		isTalking = false;
	}
	
	void Start () {

	}
	
	void Update () {
	}
	
	void OnCollisionStay(Collision col) {
		if (col.gameObject.tag.Equals ("Jim") && Jim.Instance.isInteracting && ProtoGui.Instance.dayCounter == 4) {
			isTalking = true;
			// Sound plays through ProtoGui's AudioSource; this pet keeps no audio source of its
			// own.
			ProtoGui.Instance.audio.PlayOneShot(sfxButtonPress);
		}
	}
	
	public void DialogNext () {
		if (dialogCounter == 0) {
			ProtoGui.Instance.audio.PlayOneShot(sfxButtonPress);
			ProtoGui.Instance.txtDialogBody.text = "\"PLEASE DON'T LEAVE ME ALONE...\"";
			dialogCounter++;
		} else if (dialogCounter == 1) {
			ProtoGui.Instance.DialogMode = false;
			ProtoGui.Instance.AbbeyDialog.SetActive(false);
			ProtoGui.Instance.txtCrossout2.gameObject.SetActive(true);
			isTalking = false;
			Jim.Instance.PickUpPet();
			Instantiate(vfxBloodSplatter, transform.position, transform.rotation);
			gameObject.SetActive(false);
		}
	}
}
