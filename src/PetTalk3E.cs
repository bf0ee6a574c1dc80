/*
 * Day-3 pet with a three-step dialog. Contact with an object tagged Jim during interaction sets
 * isTalking. DialogNext then shows two lines in turn, and on its third call ends the dialog, shows
 * crossout 5 and removes the pet.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetTalk3E : MonoBehaviour {
	
	public bool isTalking;
	public GameObject vfxBloodSplatter;
	public float dialogCounter;
	private static PetTalk3E instance;
	public static PetTalk3E Instance {
		get { return instance; }
	}
	
	public AudioClip sfxButtonPress;
	private AudioSource audio;
	
	
	void Awake () {
		instance = this;
		isTalking = false;
	}
	
	void Start () {
		audio = GetComponent<AudioSource>();
	}
	
	void Update () {
	}
	
	void OnCollisionStay(Collision col) {
		if (col.gameObject.tag.Equals ("Jim") && Jim.Instance.isInteracting && ProtoGui.Instance.dayCounter == 3) {
			isTalking = true;
			audio.PlayOneShot(sfxButtonPress);
		}
	}
	
	public void DialogNext () {
		// Trace: counter 0 shows the first line and becomes 1, counter 1 shows the second line and
		// becomes 2, and counter 2 closes the dialog.
		if (dialogCounter == 0) {
			audio.PlayOneShot(sfxButtonPress);
			ProtoGui.Instance.txtDialogBody.text = "\"ALL THESE DREAMS AND ASPIRATIONS--EXCITEMENT. I DON'T CARE.\"";
			dialogCounter++;
		} else if (dialogCounter == 1) {
			audio.PlayOneShot(sfxButtonPress);
			ProtoGui.Instance.txtDialogBody.text = "\"I KNOW IT'S A LIE.\"";
			dialogCounter++;
		} else if (dialogCounter == 2) {
			// The closing step plays no click sound.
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
