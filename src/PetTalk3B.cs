/*
 * Day-3 pet whose dialog runs over two DialogNext calls. The first call swaps in one line of text,
 * and the second ends the dialog, marks crossout 2 and removes the pet with a blood splatter.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetTalk3B : MonoBehaviour{
	
	public bool isTalking;
	public GameObject vfxBloodSplatter;
	public float dialogCounter;
	private static PetTalk3B instance;
	public static PetTalk3B Instance {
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
		// Fires on every physics step of contact, so isTalking stays true and the click sound
		// repeats while Jim.Instance.isInteracting holds on day 3.
		if (col.gameObject.tag.Equals ("Jim") && Jim.Instance.isInteracting && ProtoGui.Instance.dayCounter == 3) {
			isTalking = true;
			audio.PlayOneShot(sfxButtonPress);
		}
	}
	
	public void DialogNext () {
		if (dialogCounter == 0) {
			audio.PlayOneShot(sfxButtonPress);
			ProtoGui.Instance.txtDialogBody.text = "\"THANKS FOR TAKING ME WITH YOU!\"";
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
