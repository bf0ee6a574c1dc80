/*
 * Day-4 pet that also drives Jim.Instance.canInteract from contact and clears it when contact
 * ends. Interaction during contact sets isTalking, and two DialogNext calls show one line and then
 * close the dialog with crossout 1 and a blood splatter.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetTalk4A : MonoBehaviour {
	
	public bool isTalking;
	public GameObject vfxBloodSplatter;
	public float dialogCounter;
	private static PetTalk4A instance;
	public static PetTalk4A Instance {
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
		// Only the player's contact sets canInteract: true on day 4, false on other days.
		if (col.gameObject.tag.Equals ("Jim") && ProtoGui.Instance.dayCounter == 4) {
			Jim.Instance.canInteract = true;
		} else if (col.gameObject.tag.Equals ("Jim")) {
			Jim.Instance.canInteract = false;
		}
		// This check runs after canInteract is updated in the same step. Sounds go through
		// ProtoGui's shared AudioSource, since this pet holds none of its own.
		if (col.gameObject.tag.Equals ("Jim") && Jim.Instance.isInteracting && ProtoGui.Instance.dayCounter == 4) {
			isTalking = true;
			ProtoGui.Instance.audio.PlayOneShot(sfxButtonPress);
		}
	}
	
	void OnCollisionExit(Collision col) {
		if (col.gameObject.tag.Equals ("Jim")) {
			// Clearing on exit keeps canInteract from staying true after the objects separate.
			Jim.Instance.canInteract = false;
		}
	}
	
	public void DialogNext () {
		if (dialogCounter == 0) {
			ProtoGui.Instance.audio.PlayOneShot(sfxButtonPress);
			ProtoGui.Instance.txtDialogBody.text = "\"I CAN SAVE YOU FROM YOUR FATHER! JUST--\"";
			dialogCounter++;
		} else if (dialogCounter == 1) {
			ProtoGui.Instance.DialogMode = false;
			ProtoGui.Instance.AbbeyDialog.SetActive(false);
			ProtoGui.Instance.txtCrossout1.gameObject.SetActive(true);
			isTalking = false;
			Jim.Instance.PickUpPet();
			Instantiate(vfxBloodSplatter, transform.position, transform.rotation);
			gameObject.SetActive(false);
		}
	}
}
