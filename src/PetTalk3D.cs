/*
 * Day-3 pet driven by contact and two DialogNext calls. The final call shows crossout 4, gives the
 * pet to Jim via PickUpPet, spawns vfxBloodSplatter at the pet's position and rotation, and
 * disables this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetTalk3D : MonoBehaviour {
	
	public bool isTalking;
	public GameObject vfxBloodSplatter;
	public float dialogCounter;
	private static PetTalk3D instance;
	public static PetTalk3D Instance {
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
	
	/// <summary>
	/// Only day 3 counts; on other days, contact with Jim does nothing here.
	/// </summary>
	void OnCollisionStay(Collision col) {
		if (col.gameObject.tag.Equals ("Jim") && Jim.Instance.isInteracting && ProtoGui.Instance.dayCounter == 3) {
			isTalking = true;
			audio.PlayOneShot(sfxButtonPress);
		}
	}
	
	public void DialogNext () {
		if (dialogCounter == 0) {
			audio.PlayOneShot(sfxButtonPress);
			ProtoGui.Instance.txtDialogBody.text = "\"DO WHAT YOU WANT TO ME!\"";
			// After this the counter is 1, so no branch shows this line again.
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
