/*
 * Day-3 pet. Contact with an object tagged Jim while interacting starts talking. DialogNext first
 * replaces the dialog body text, then on the second call ends the dialog, shows crossout 3 and
 * leaves a blood splatter where the pet was.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetTalk3C : MonoBehaviour {
	
	public bool isTalking;
	public GameObject vfxBloodSplatter;
	public float dialogCounter;
	private static PetTalk3C instance;
	public static PetTalk3C Instance {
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
		if (dialogCounter == 0) {
			audio.PlayOneShot(sfxButtonPress);
			ProtoGui.Instance.txtDialogBody.text = "\"MY WHOLE LIFE'S AHEAD ME!\"";
			// The float counter only ever holds whole numbers here, so exact comparisons with 0
			// and 1 match.
			dialogCounter++;
		} else if (dialogCounter == 1) {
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
