using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Day-4 pet; it also sets whether the player can interact, and plays sound through ProtoGui's
/// shared source.
/// </summary>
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
		// Written every contact step, so canInteract follows whichever object last reported
		// contact.
		if (col.gameObject.tag.Equals ("Jim") && ProtoGui.Instance.dayCounter == 4) {
			Jim.Instance.canInteract = true;
		} else {
			Jim.Instance.canInteract = false;
		}
		// Talk starts only on day 4 while the player is interacting.
		if (col.gameObject.tag.Equals ("Jim") && Jim.Instance.isInteracting && ProtoGui.Instance.dayCounter == 4) {
			isTalking = true;
			ProtoGui.Instance.audio.PlayOneShot(sfxButtonPress);
		}
	}
	
	public void DialogNext () {
		// Step 0 shows the line; step 1 closes the dialog and removes the pet.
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
