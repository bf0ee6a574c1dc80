/*
 * Day-4 pet with a three-step dialog. The first two DialogNext calls each swap in a new line with
 * a click through ProtoGui's AudioSource. The third ends the dialog, shows crossout 3, calls
 * PickUpPet and replaces the pet with a blood splatter.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetTalk4C : MonoBehaviour {
	
	public bool isTalking;
	public GameObject vfxBloodSplatter;
	public float dialogCounter;
	private static PetTalk4C instance;
	public static PetTalk4C Instance {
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
		// Contact with an object tagged Jim counts only on day 4 and while
		// Jim.Instance.isInteracting is true.
		if (col.gameObject.tag.Equals ("Jim") && Jim.Instance.isInteracting && ProtoGui.Instance.dayCounter == 4) {
			isTalking = true;
			ProtoGui.Instance.audio.PlayOneShot(sfxButtonPress);
		}
	}
	
	public void DialogNext () {
		if (dialogCounter == 0) {
			ProtoGui.Instance.audio.PlayOneShot(sfxButtonPress);
			ProtoGui.Instance.txtDialogBody.text = "\"...GREEN, GRADUAL, STRAWBERRY-SUCKING.\"";
			dialogCounter++;
		} else if (dialogCounter == 1) {
			ProtoGui.Instance.audio.PlayOneShot(sfxButtonPress);
			ProtoGui.Instance.txtDialogBody.text = "\"GIVE ME MY TURTILIAN METAMORPHOSIS!!\"";
			dialogCounter++;
		} else if (dialogCounter == 2) {
			// Reached only once the counter is 2, after both lines have been shown.
			ProtoGui.Instance.DialogMode = false;
			ProtoGui.Instance.AbbeyDialog.SetActive(false);
			ProtoGui.Instance.txtCrossout3.gameObject.SetActive(true);
			isTalking = false;
			Jim.Instance.PickUpPet();
			Instantiate(vfxBloodSplatter, transform.position, transform.rotation);
			gameObject.SetActive(false);
		}
	}
}
