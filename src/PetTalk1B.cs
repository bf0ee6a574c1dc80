/*
 * A pet pickup with a two-step dialog. Touching it while Jim's interact flag is set plays a sound
 * and raises isTalking. Each DialogNext call reads dialogCounter. At 0 it shows a second line and
 * advances the counter. At 1 it closes the dialog, crosses out the second list entry, counts the
 * pet, spawns the pickup effect and deactivates the object.
 */
using UnityEngine;

public class PetTalk1B : MonoBehaviour 
{
	private static PetTalk1B instance;
	public bool isTalking;
    public GameObject vfxPickup;
    public float dialogCounter = 0;
    public AudioClip sfxButtonPress;
    private AudioSource audio;
    
    public static PetTalk1B Instance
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
            audio.PlayOneShot(sfxButtonPress);
            ProtoGui.Instance.txtDialogBody.text = "\"IF THE PURPLE TIMER RUNS OUT, HE KILLS YOU! GOTTA' BE FAST!\"";
            dialogCounter++;
        }
        else if (dialogCounter == 1)
        {
			// Second call: the same close-and-collect steps as the one-step pet, using the second
			// crossout.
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
