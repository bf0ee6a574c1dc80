/*
 * A two-step talking pet. Contact with the object tagged Jim on a frame with the interact flag set
 * raises isTalking and plays a sound. The first DialogNext call swaps in a second line of text and
 * advances dialogCounter. The second clears dialog mode, hides the panel, shows the fourth
 * crossout, counts the pet, spawns the pickup effect and turns the object off.
 */
using UnityEngine;

public class PetTalk1D : MonoBehaviour 
{
	private static PetTalk1D instance;
	public bool isTalking;
    public GameObject vfxPickup;
    public float dialogCounter = 0;
    public AudioClip sfxButtonPress;
    private AudioSource audio;

    public static PetTalk1D Instance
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
		if (col.gameObject.tag.Equals ("Jim") && Jim.Instance.isInteracting)
		{
			isTalking = true;
            audio.PlayOneShot(sfxButtonPress);
	}
}

	/// <summary>
	/// dialogCounter 0 shows the next line and becomes 1; at 1 the dialog closes and the pet is
	/// collected.
	/// </summary>
	public void DialogNext()
	{
        if (dialogCounter == 0)
        {
            audio.PlayOneShot(sfxButtonPress);
            ProtoGui.Instance.txtDialogBody.text = "\"IF HE ISN'T HAPPY, HE WILL KILL YOU.\"";
            dialogCounter++;
        }
        else if (dialogCounter == 1)
        {
			ProtoGui.Instance.DialogMode = false;
            ProtoGui.Instance.AbbeyDialog.gameObject.SetActive(false);
			ProtoGui.Instance.txtCrossout4.gameObject.SetActive(true);
			isTalking = false;
			Jim.Instance.PickUpPet();
			Instantiate(vfxPickup, transform.position, transform.rotation);
			transform.gameObject.SetActive(false);
        }
	}
}
