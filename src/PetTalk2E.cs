/*
 * Two-step dialog for a day-2 pet. Contact with an object tagged Jim while
 * Jim.Instance.isInteracting sets isTalking, and DialogNext then moves through dialogCounter 0 and
 * then 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetTalk2E : MonoBehaviour {
	
	public bool isTalking;
	public GameObject vfxPickup;
	public float dialogCounter;
	private static PetTalk2E instance;
	public static PetTalk2E Instance {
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
		if (col.gameObject.tag.Equals ("Jim") && Jim.Instance.isInteracting && ProtoGui.Instance.dayCounter == 2) {
			isTalking = true;
			audio.PlayOneShot(sfxButtonPress);
		}
	}
	
	public void DialogNext () {
		if (dialogCounter == 0) {
			audio.PlayOneShot(sfxButtonPress);
			ProtoGui.Instance.txtDialogBody.text = "\"I WOULDN' LET THA' MAN NEAR ANY OF MY HORSES.\"";
			// Moving the counter from 0 to 1 makes the next DialogNext call take the closing
			// branch.
			dialogCounter++;
		} else if (dialogCounter == 1) {
			// On closing, the pet leaves dialog mode, hides the dialog panel, shows crossout 5,
			// hands itself to Jim and deactivates its object. No sound plays on this step.
			ProtoGui.Instance.DialogMode = false;
			ProtoGui.Instance.AbbeyDialog.SetActive(false);
			ProtoGui.Instance.txtCrossout5.gameObject.SetActive(true);
			isTalking = false;
			Jim.Instance.PickUpPet();
			Instantiate(vfxPickup, transform.position, transform.rotation);
			gameObject.SetActive(false);
		}
	}

}
