/*
 * Day-4 pet. Contact with an interacting object tagged Jim sets isTalking. DialogNext shows one
 * line on the first call, and on the second ends the dialog, shows crossout 5, calls PickUpPet and
 * swaps the pet for a blood splatter.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetTalk4E : MonoBehaviour {
	
	public bool isTalking;
	public GameObject vfxBloodSplatter;
	public float dialogCounter;
	private static PetTalk4E instance;
	public static PetTalk4E Instance {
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
		// Runs on each physics step while contact lasts, so the click repeats for as long as
		// isInteracting holds on day 4.
		if (col.gameObject.tag.Equals ("Jim") && Jim.Instance.isInteracting && ProtoGui.Instance.dayCounter == 4) {
			isTalking = true;
			ProtoGui.Instance.audio.PlayOneShot(sfxButtonPress);
		}
	}
	
	public void DialogNext () {
		if (dialogCounter == 0) {
			ProtoGui.Instance.audio.PlayOneShot(sfxButtonPress);
			ProtoGui.Instance.txtDialogBody.text = "\"DO YOU KNOW WHAT YOUR DOING?\"";
			dialogCounter++;
		} else if (dialogCounter == 1) {
			ProtoGui.Instance.DialogMode = false;
			ProtoGui.Instance.AbbeyDialog.SetActive(false);
			ProtoGui.Instance.txtCrossout5.gameObject.SetActive(true);
			isTalking = false;
			Jim.Instance.PickUpPet();
			Instantiate(vfxBloodSplatter, transform.position, transform.rotation);
			gameObject.SetActive(false);
		}
	}
}
