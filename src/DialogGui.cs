/*
 * Holds the dialog panel's UI references and exposes the last awakened instance through a static
 * accessor. The three response handlers set flags for other code to poll. The flags are only ever
 * set to true here.
 */
using UnityEngine;
using UnityEngine.UI;

public class DialogGui : MonoBehaviour {

	public GameObject dialogPanel;
	public Text npcText;
	public Text pcText;
	public Image npcImage;
	public Text responseTextA;
	public Text responseTextB;
	public Text responseTextC;
	public bool BtnA = false;
	public bool BtnB = false;
	public bool BtnC = false;

	public int DialogState;

	private static DialogGui instance; 
	public static DialogGui Instance { get {return instance;} }

	/// <summary>
	/// Hides the panel before any Start runs, so the dialog is closed at scene start.
	/// </summary>
	void Awake()
	{
		instance = this;
		dialogPanel.SetActive(false);
	}


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnResponseA()
	{
		BtnA = true;
	}
	public void OnResponseB()
	{
		BtnB = true;
	}
	public void OnResponseC()
	{
		BtnC= true;
	}

}
