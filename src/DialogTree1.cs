/*
 * Opens the shared dialog panel through DialogGui.Instance and fills in the opening NPC line and
 * three response texts. The last awakened instance is reachable through the static accessor.
 */
using UnityEngine;

public class DialogTree1 : MonoBehaviour {


	public int DialogState;
	 
	private static DialogTree1 instance; 
	public static DialogTree1 Instance { get {return instance;} }
	// Use this for initialization
	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Needs DialogGui's Awake to have run first, since it reads DialogGui.Instance.
	/// </summary>
	public void BeginDialog (){


		DialogGui.Instance.dialogPanel.SetActive (true);
		DialogGui.Instance.npcText.text = "Hello! It's Jim, right?";
		DialogGui.Instance.responseTextA.text = "Yeah, you're Marhsall, right? The dog?";
		DialogGui.Instance.responseTextB.text = "Garrrgh...";
		DialogGui.Instance.responseTextC.text = "It is! I am Jim.";


	}
	public void TestResponse(int myparam){



	}



}
