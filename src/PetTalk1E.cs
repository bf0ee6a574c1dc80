/*
 * A two-step talking pet. Touching it while Jim's interact flag is set raises isTalking and plays
 * a button sound. The first DialogNext call shows one more line and advances dialogCounter. The
 * second ends dialog mode, hides the panel, shows the fifth crossout, adds the pet through
 * Jim.PickUpPet, spawns the pickup effect and deactivates the object.
 */
using UnityEngine;

public class PetTalk1E : MonoBehaviour 
{
	private static PetTalk1E instance;
	public bool isTalking;
    public GameObject vfxPickup;
    public float dialogCounter = 0;
    public AudioClip sfxButtonPress;
    private AudioSource audio;

    public static PetTalk1E Instance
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
	/// Each call handles one step, so the dialog needs two calls to finish.
	/// </summary>
	public void DialogNext()
	{
        if (dialogCounter == 0)
        {
            audio.PlayOneShot(sfxButtonPress);
            ProtoGui.Instance.txtDialogBody.text = "\"WHERE DID YOU HIDE GRAHAM?\"";
            dialogCounter++;
        }
        else if (dialogCounter == 1)
        {
			ProtoGui.Instance.DialogMode = false;
            ProtoGui.Instance.AbbeyDialog.gameObject.SetActive(false);
			ProtoGui.Instance.txtCrossout5.gameObject.SetActive(true);
			isTalking = false;
			Jim.Instance.PickUpPet();
			Instantiate(vfxPickup, transform.position, transform.rotation);
			transform.gameObject.SetActive(false);
		}
	}
}
