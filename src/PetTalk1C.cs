/*
 * A pet pickup whose talk starts when the object tagged Jim touches it as Jim's interact flag is
 * set; that plays a button sound and raises isTalking. DialogNext runs two steps through
 * dialogCounter. The first replaces the dialog body with a second line. The second closes the
 * dialog, shows the third crossout, counts the pet through Jim, spawns the pickup effect and
 * deactivates the object.
 */
using UnityEngine;

public class PetTalk1C : MonoBehaviour 
{
	private static PetTalk1C instance;
	public bool isTalking;
    public GameObject vfxPickup;
    public float dialogCounter = 0;
    public AudioClip sfxButtonPress;
    private AudioSource audio;

    public static PetTalk1C Instance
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

	/// <summary>
	/// Runs each physics step of contact, but Jim's interact flag holds for one frame per key
	/// release, so one release starts one talk.
	/// </summary>
	void OnCollisionStay(Collision col)
	{
		if (col.gameObject.tag.Equals ("Jim") && Jim.Instance.isInteracting)
		{
            audio.PlayOneShot(sfxButtonPress);
            isTalking = true;
	}
}

	public void DialogNext()
	{
        if (dialogCounter == 0)
        {
            audio.PlayOneShot(sfxButtonPress);
            ProtoGui.Instance.txtDialogBody.text = "\"THEY SEEM NICE, BUT THEY HATE YOUR FATHER.\"";
            dialogCounter++;
        }
        else if (dialogCounter == 1)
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
