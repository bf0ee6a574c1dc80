using UnityEngine;

[RequireComponent (typeof(CanvasGroup))]
public class FadeScreen : MonoBehaviour {
	
	public float FadeTransitionTime = 1.5f;
	
	private enum Fade { None,In,Out} //* Fade states
	private Fade FadeState;	//* Current Fade state
	private CanvasGroup cg;
	
	
	
	//* create public singleton instance
	private static FadeScreen instance; 
	public static FadeScreen Instance { get {return instance;} }
	void Awake()
	{
		instance = this;
	}
	
	
	void OnEnable()
	{
		//* automatically fade-in when this object is set to active
		if (FadeState == Fade.None)
			FadeState = Fade.In;
	}
	
	
	
	// Use this for initialization
	void Start () 
	{
		// cg is only set here, so FadeIn or FadeOut before this Start would meet a null cg.
		cg =  GetComponent<CanvasGroup>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (FadeState == Fade.In)
		{
			// FadeTransitionTime is a rate in alpha per second: 1.5 covers 0 to 1 in about 0.67
			// seconds.
			cg.alpha += Time.deltaTime * FadeTransitionTime ;
			if (cg.alpha >= 1.0f)
			{
				FadeState = Fade.None;
			}
		}
		if (FadeState == Fade.Out)
		{
			cg.alpha -= Time.deltaTime * FadeTransitionTime;
			if (cg.alpha <= 0.0f)
			{
				FadeState = Fade.None;
				// Deactivation makes activeSelf false at once, so the check below restores alpha
				// to 1 in this same frame.
				gameObject.SetActive(false);
			}
		}
		//* close if the screen fader object was set to inactive for an unknown reason
		if (!gameObject.activeSelf)
			cg.alpha = 1.0f;
	}
	/// <summary>
	/// Fades the screen in, removing the shade over the game window.
	/// </summary>
	public void FadeIn()
	{
		// Starts from the end value whatever the current alpha, so an interrupted fade restarts
		// from scratch.
		cg.alpha = 0.0f;
		FadeState = Fade.In;
	}

	/// <summary>
	/// Fades the screen out, placing a shade over the game window.
	/// </summary>
	public void FadeOut()
	{
		cg.alpha = 1.0f;
		FadeState = Fade.Out;
	}
}
