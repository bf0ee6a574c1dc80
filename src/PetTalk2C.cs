/*
 * A three-step talking pet that reacts only when ProtoGui's dayCounter is 2. Contact with the
 * object tagged Jim on a frame with the interact flag set plays a sound and raises isTalking.
 * DialogNext steps through dialogCounter. Values 0 and 1 each replace the dialog body and add one
 * to the counter. Value 2 ends dialog mode, hides the panel, shows the third crossout, counts the
 * pet, spawns the pickup effect and deactivates the object.
 */
using UnityEngine;

public class PetTalk2C : MonoBehaviour 
{
	private static PetTalk2C instance;
	public bool isTalking;
    public GameObject vfxPickup;
    public float dialogCounter = 0;
    public AudioClip sfxButtonPress;
    private AudioSource audio;

    public static PetTalk2C Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
        isTalking = false;
    }
	
	// Use this for initialization
	void Start () 
	{
        audio = GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () 
	{
        
	}

	void OnCollisionStay(Collision col)
	{
		if (col.gameObject.tag.Equals ("Jim") && Jim.Instance.isInteracting && ProtoGui.Instance.dayCounter == 2)
		{
			isTalking = true;
            audio.PlayOneShot(sfxButtonPress);
	}
}

	/// <summary>
	/// Calls made after the counter reaches 3 match no branch and do nothing.
	/// </summary>
	public void DialogNext()
	{
        if (dialogCounter == 0)
        {
            ProtoGui.Instance.txtDialogBody.text = "\"I'M USELESS! *SIGH*\"";
            dialogCounter++;
            audio.PlayOneShot(sfxButtonPress);
        }
        else if (dialogCounter == 1)
        {
            audio.PlayOneShot(sfxButtonPress);
            ProtoGui.Instance.txtDialogBody.text = "\"I JUST THINK I WAS MEANT TO BE SOMEONE ELSE--TO BE SOMETHING ELSE.\"";
            dialogCounter++;
        }
        else if (dialogCounter == 2)
        {
			ProtoGui.Instance.DialogMode = false;
            ProtoGui.Instance.AbbeyDialog.gameObject.SetActive(false);
			ProtoGui.Instance.txtCrossout3.gameObject.SetActive(true);
			isTalking = false;
			Jim.Instance.PickUpPet();
			Instantiate(vfxPickup, transform.position, transform.rotation);
			transform.gameObject.SetActive(false);
		}
	}
}
