/*
 * Lets an object tagged Jim pick up this pet on day 2. Contact while Jim.Instance.isInteracting
 * sets isTalking, and a single DialogNext call closes the dialog, shows crossout 4, calls
 * PickUpPet, spawns the pickup effect and deactivates the pet.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetTalk2D : MonoBehaviour {

	public bool isTalking;
	public GameObject vfxPickup;
	public float dialogCounter;
	private static PetTalk2D instance;
	public static PetTalk2D Instance {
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
		// Runs every physics step while contact lasts, so the sound repeats each step the
		// conditions hold.
		if (col.gameObject.tag.Equals ("Jim") && Jim.Instance.isInteracting && ProtoGui.Instance.dayCounter == 2) {
			isTalking = true;
			audio.PlayOneShot(sfxButtonPress);
		}
	}

	public void DialogNext () {
		if (dialogCounter == 0) {
			audio.PlayOneShot(sfxButtonPress);
			ProtoGui.Instance.DialogMode = false;
			ProtoGui.Instance.AbbeyDialog.SetActive(false);
			ProtoGui.Instance.txtCrossout4.gameObject.SetActive(true);
			isTalking = false;
			Jim.Instance.PickUpPet();
			Instantiate(vfxPickup, transform.position, transform.rotation);
			gameObject.SetActive(false);
		}
	}
}
