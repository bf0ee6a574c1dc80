/*
 * A three-step talking pet active only when ProtoGui's dayCounter is 2. Touching it on a frame
 * with Jim's interact flag set raises isTalking and plays a sound. DialogNext moves through
 * dialogCounter. Values 0 and 1 each show a new line and advance the counter. Value 2 clears
 * dialog mode, hides the panel, shows the second crossout, counts the pet through Jim, spawns the
 * pickup effect and deactivates this object.
 */
using UnityEngine;

public class PetTalk2B : MonoBehaviour 
{
	private static PetTalk2B instance;
	public bool isTalking;
    public GameObject vfxPickup;
    public float dialogCounter = 0;
    public AudioClip sfxButtonPress;
    private AudioSource audio;

    public static PetTalk2B Instance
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
	/// Three calls are needed: two lines of text, then the close-and-collect step.
	/// </summary>
	public void DialogNext()
	{
        if (dialogCounter == 0)
        {
            audio.PlayOneShot(sfxButtonPress);
            ProtoGui.Instance.txtDialogBody.text = "\"I AM SIR STABS. I USED TO WORK WITH YOUR DAD AT THIS BUTCHER SHOP HERE.\"";
            dialogCounter++;
        }
        else if (dialogCounter == 1)
        {
            audio.PlayOneShot(sfxButtonPress);
            ProtoGui.Instance.txtDialogBody.text = "\"YOUR FATHER IS A DANGEROUS, RESPECTABLE MAN, JIM. TREAT HIM WELL.\"";
            dialogCounter++;
        }
        else if (dialogCounter == 2)
        {
			ProtoGui.Instance.DialogMode = false;
            ProtoGui.Instance.AbbeyDialog.gameObject.SetActive(false);
			ProtoGui.Instance.txtCrossout2.gameObject.SetActive(true);
			isTalking = false;
			Jim.Instance.PickUpPet();
			Instantiate(vfxPickup, transform.position, transform.rotation);
			transform.gameObject.SetActive(false);
		}
	}
}
