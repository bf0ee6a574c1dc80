/*
 * Day-3 pet with a two-step dialog. Contact with an object tagged Jim during interaction starts
 * talking, and two DialogNext calls show a line and then end the dialog with a blood splatter and
 * pick the pet up.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetTalk3A : MonoBehaviour {

	public bool isTalking;
	public GameObject vfxBloodSplatter;
	public float dialogCounter;
	private static PetTalk3A instance;
	public static PetTalk3A Instance {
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
			// The sound plays on each physics step that the contact and conditions hold.
			audio.PlayOneShot(sfxButtonPress);
			isTalking = true;
		}
	}
	
	public void DialogNext () {
		if (dialogCounter == 0) {
			audio.PlayOneShot(sfxButtonPress);
			ProtoGui.Instance.txtDialogBody.text = "\"HOW EXHILARATING!\"";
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
