/*
 * A talking pet pickup. While the object tagged Jim touches it on a frame with Jim's interact flag
 * set, it plays a button sound and raises isTalking. A single DialogNext call then clears
 * ProtoGui's dialog mode, hides the dialog panel, shows the first crossout line, counts the pet
 * through Jim.PickUpPet, spawns the pickup effect and deactivates this object.
 */
using UnityEngine;

public class PetTalk1A : MonoBehaviour 
{
	private static PetTalk1A instance;
	public bool isTalking;
    public GameObject vfxPickup;
    public float dialogCounter = 0;
    public AudioClip sfxButtonPress;
    private AudioSource audio;

    public static PetTalk1A Instance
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
            audio.PlayOneShot(sfxButtonPress);
            isTalking = true;
		}
	}

	public void DialogNext()
	{
        if (dialogCounter == 0)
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
