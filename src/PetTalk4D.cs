/*
 * Day-4 pet. Contact with an interacting object tagged Jim sets isTalking. DialogNext shows one
 * line on the first call, and on the second ends the dialog, shows crossout 4 and swaps the pet
 * for a blood splatter.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetTalk4D : MonoBehaviour {
	
	public bool isTalking;
	public GameObject vfxBloodSplatter;
	public float dialogCounter;
	private static PetTalk4D instance;
	public static PetTalk4D Instance {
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
			ProtoGui.Instance.audio.PlayOneShot(sfxButtonPress);
		}
	}
	
	public void DialogNext () {
		if (dialogCounter == 0) {
			ProtoGui.Instance.audio.PlayOneShot(sfxButtonPress);
			ProtoGui.Instance.txtDialogBody.text = "\"I KNEW I COULD COUNT ON YOU!\"";
			// The counter becomes 1, so the next call closes the dialog; the closing branch plays
			// no sound.
			dialogCounter++;
		} else if (dialogCounter == 1) {
			ProtoGui.Instance.DialogMode = false;
			ProtoGui.Instance.AbbeyDialog.SetActive(false);
			ProtoGui.Instance.txtCrossout4.gameObject.SetActive(true);
			isTalking = false;
			Jim.Instance.PickUpPet();
			Instantiate(vfxBloodSplatter, transform.position, transform.rotation);
			gameObject.SetActive(false);
		}
	}
}
