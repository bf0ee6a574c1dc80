/*
 * A two-step talking pet that responds only when ProtoGui's dayCounter is 2. Contact with the
 * object tagged Jim on a frame with the interact flag set raises isTalking and plays a sound. The
 * first DialogNext call shows another line and advances dialogCounter. The second ends dialog
 * mode, hides the panel, shows the first crossout, counts the pet, spawns the pickup effect and
 * deactivates the object.
 */
using UnityEngine;

public class PetTalk2A : MonoBehaviour 
{
	private static PetTalk2A instance;
	public bool isTalking;
    public GameObject vfxPickup;
    public float dialogCounter = 0;
    public AudioClip sfxButtonPress;
    private AudioSource audio;

    public static PetTalk2A Instance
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
		// Contact on any day other than 2 does nothing, even with the interact key released.
		if (col.gameObject.tag.Equals ("Jim") && Jim.Instance.isInteracting && ProtoGui.Instance.dayCounter == 2)
		{
			isTalking = true;
            audio.PlayOneShot(sfxButtonPress);
	}
}

	public void DialogNext()
	{
        if (dialogCounter == 0)
        {
            audio.PlayOneShot(sfxButtonPress);
            ProtoGui.Instance.txtDialogBody.text = "\"YOUR DAD--IN MY KNIFELY OPINION--IS THE SANEST PERSON ALIVE.\"";
            dialogCounter++;
        }
        else if (dialogCounter == 1)
        {
			ProtoGui.Instance.DialogMode = false;
            ProtoGui.Instance.AbbeyDialog.gameObject.SetActive(false);
			ProtoGui.Instance.txtCrossout1.gameObject.SetActive(true);
			isTalking = false;
			Jim.Instance.PickUpPet();
			Instantiate(vfxPickup, transform.position, transform.rotation);
			transform.gameObject.SetActive(false);
		}
	}
}
