/*
 * Runs the game's whole screen flow from one scene object. This covers the title and menus, a
 * scripted visual-novel story told one button press at a time, the in-play HUD, per-pet dialog
 * boxes, and the end-of-day, out-of-time and summary screens. Two float counters carry the state.
 * intermissionCounter picks which story step IntermissionNext shows. dayCounter (0 to 5) picks the
 * bedroom art, the HUD layout, the end-of-day header and which pets a retry restores. Other
 * scripts reach this object through the static Instance, and it reads and resets Jim's health,
 * patience and pet tallies and the PetTalk singletons' dialog state. Every transition works by
 * toggling GameObjects with SetActive, so each handler hides what the previous screen showed.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects an AudioSource on the same GameObject and a child named GameplayMusic. All music and
/// sound calls in this class go through the legacy audio property, which is this object's own
/// AudioSource.
/// </summary>
public class ProtoGui : MonoBehaviour {
	
	/* Locals */
	public GuiStates iState;
	/// <summary>
	/// Both flags are cleared in Start, and no method in this class sets either of them to true.
	/// </summary>
	public bool firstKill;
	public bool firstGameplay;
	
	/* Cameras */
	public Camera TitleCam;
	public Camera GameCam;
	
	/* SFX */ 
	public AudioClip sfxButtonPress;
	public AudioClip sfxButtonBack;
	
	/* Day Settings */
	public float dayCounter;
	public float dayCooldown = 2f;
	public float displayCooldownCounter;
	public float displayCooldown = 5f;
	
	/* Gameobjects */
	public GameObject TitleScreen;
	public GameObject PauseScreen;
	public GameObject DialogTree1;
	public GameObject OptionsMenu;
	public GameObject CreditsScreen;
	public GameObject How2PlayScreenStart;
	public GameObject How2PlayScreenStart2;
	public GameObject How2PlayScreenPause;
	public GameObject How2PlayScreenPause2;
	/// <summary>
	/// DayCount is the story panel. It holds a header card, a speaker line, a body line and a
	/// single button whose label each story step rewrites.
	/// </summary>
	public GameObject DayCount;
	/// <summary>
	/// The summary panel is opened by OnSummaryScreen at the end of the game and hidden again by
	/// OnTitleScreen or OnCreditsScreen.
	/// </summary>
	public GameObject SummaryScreen;
	public GameObject CreditsScreen2;
	
	/// <summary>
	/// Start overwrites roomExit and teleJim with a scene search by name, so inspector values for
	/// these two do not survive. Jim is moved to roomExit's position at game start, on each new day
	/// and on each retry.
	/// </summary>
	public GameObject roomExit;
	public GameObject RoomTrigger;
	public GameObject teleJim;
	
	/* Music */
	public AudioClip musTitle;
	public AudioClip musFirstDay;
	public AudioClip musDeathDirge;
	public AudioClip sfxNiceItem;
	public AudioClip sfxJimLaugh;
	/// <summary>
	/// Awake fills this from the child named GameplayMusic, which replaces any value assigned in
	/// the inspector.
	/// </summary>
	public AudioSource music;
	
	/* GUI Objects */
	public Text txtOverallPets;
	/// <summary>
	/// These are the three health icons. OnEnterGameplay shows one icon per point of Jim.HpCur from
	/// 1 to 3, and all three for any other value.
	/// </summary>
	public Image imgHealthBulb1;
	public Image imgHealthBulb2;
	public Image imgHealthBulb3;
	public Image imgDash;
	public Image imgPatience;
	/// <summary>
	/// txtPetCount is the day-five tally that replaces the objective list. Its text becomes "/12"
	/// when day five opens. txtPetCountCur shows Jim.petCounter, which OnNewDay and the day-one and
	/// day-two retries reset to 0.
	/// </summary>
	public Text txtPetCount; public Text txtPetCountCur;
	public Image imgObjectives;
	/// <summary>
	/// These five name slots are rewritten at the start of each day's play with that day's five
	/// names. The crossout texts beside them are hidden on every screen change in this class.
	/// </summary>
	public Text txtObjective1; public Text txtObjective2; public Text txtObjective3; public Text txtObjective4; public Text txtObjective5;
	public Text txtCrossout1; public Text txtCrossout2; public Text txtCrossout3; public Text txtCrossout4; public Text txtCrossout5;	
	
	/* First - Intermission Screen - first sequence */
	public AudioClip sfxGutSpread;
	/// <summary>
	/// This is the story step index that IntermissionNext reads. Steps 0-12 are the opening, 13-21
	/// day one, 22-44 day two, 45-59 day three, 60-74 day four, 75-79 day five and 80-86 the
	/// ending. It is a float but only ever changes by whole steps, so the exact == tests keep
	/// matching.
	/// </summary>
	public float intermissionCounter = 0f;
	public Text txtDayCountHeader;
	public Text txtDayCountWho;
	public Text txtDayCountBody;
	public Text txtDayCountButton;
	/* use changeable images to create a 2D visual novel scene */
	public Image imgHomeDialogBox;
	public Image imgImageBackground;
	public Image imgDayCountImage;
	public Sprite bmpJimFather;	public Sprite bmpJimMom;
	public Sprite bmpRocky; 
	public Sprite bmpStabby;
	public Sprite bmpGleamy;
	
	/* Bedroom - second sequence */
	public GameObject BedroomScreen;
	public Text txtRoomButton;
	public Image imgBedroom;
	public Sprite bmpDay1Bedroom;
	public Sprite bmpDay2Bedroom;
	public Sprite bmpDay3Bedroom;
	public Sprite bmpDay4Bedroom;
	public Sprite bmpDay5Bedroom;
	public Sprite bmpEndBedroom;	
	
	/* GamePlay Screen - Dialog */
	public GameObject AbbeyDialog;
	public Text txtDialogWho;
	public Text txtDialogBody;
	
	/* Day Complete Screen - third sequence */
	public GameObject EndofDayScreen;
	public Text txtEndofDayHeader;
	
	/* OutofTimeScreen - fourth sequence*/
	public GameObject OutofTimeScreen;
	public Text txtOutofTimeHeader;
	
	/* Conditions */
	public bool DialogMode;
	/// <summary>
	/// This class only ever clears Paused, in OnEnterGameplay. OnEnterPauseScreen does not set it.
	/// </summary>
	public bool Paused;
	
	/* Instancing */
	private static ProtoGui instance;
	/* Allow it always to be controlled by other classes */
	public static ProtoGui Instance { get{ return instance;} }
	
	/* Unity Functions */
	void Awake() {
		// set the instance variable to this unit
		instance = this;
		
		// Every HUD element and panel is hidden first, so the scene starts with only what
		// OnTitleScreen turns on, whatever active state the objects were saved in. OnTitleScreen
		// must come after these lines, because it switches the title back on.
		imgHealthBulb1.gameObject.SetActive(false);
		imgHealthBulb2.gameObject.SetActive(false);
		imgHealthBulb3.gameObject.SetActive(false);
		imgDash.gameObject.SetActive(false);
		imgPatience.gameObject.SetActive(false);
		imgObjectives.gameObject.SetActive(false);
		txtCrossout1.gameObject.SetActive(false);
		txtCrossout2.gameObject.SetActive(false);
		txtCrossout3.gameObject.SetActive(false);
		txtCrossout4.gameObject.SetActive(false);
		txtCrossout5.gameObject.SetActive(false);
		txtPetCount.gameObject.SetActive(false);
		DialogTree1.SetActive(false);
		BedroomScreen.SetActive(false);
		OptionsMenu.SetActive(false);
		CreditsScreen.SetActive(false);
		How2PlayScreenStart.SetActive(false);
		How2PlayScreenPause.SetActive(false);
		DayCount.SetActive(false);
		SummaryScreen.SetActive(false);
		CreditsScreen.SetActive(false);
		CreditsScreen2.SetActive(false);
		PauseScreen.SetActive(false);
		EndofDayScreen.SetActive(false);
		AbbeyDialog.SetActive(false);
		imgDayCountImage.gameObject.SetActive(false);
		OnTitleScreen();
		
		// This finds the child named GameplayMusic and takes its AudioSource through the legacy
		// audio shortcut. If no such child exists, Find returns null and this line throws.
		music = transform.Find ("GameplayMusic").audio;
	}
	
	void Start () {
		// Only the title camera renders until OnBeginGame swaps the two cameras.
		GameCam.enabled = false;
		TitleCam.enabled = true;
		firstKill = false;
		firstGameplay = false;
		
		// GameObject.Find matches active objects by exact name and returns null when none matches.
		// OnBeginGame, OnNewDay and TryAgain all read both results to teleport Jim, so both
		// objects must be active in the scene at Start.
		teleJim = GameObject.Find ("Jim");
		roomExit = GameObject.Find ("Room Exit");
	}
	
	public float musicFadeSpeed = 0.1f;
	void Update(){
		
		/* final pet counter turns on */
		if( dayCounter == 5f ){
			// On day five, the objective list is swapped for the pet tally every frame. This also
			// covers step 79, where OnEnterGameplay runs while dayCounter is still 4 and shows the
			// list. The bedroom block below runs later in the same frame and hides the tally
			// again, so the bedroom's hidden HUD wins while it is open.
			imgObjectives.gameObject.SetActive (false);
			txtPetCount.gameObject.SetActive (true);
		}
		
		// This repeats OnEnterBedroom's work every frame the bedroom is visible, so the art keeps
		// matching dayCounter and the HUD stays hidden. The art runs one ahead of the day count.
		// For example, dayCounter 2 shows bmpDay3Bedroom, and any value outside 0 to 5 keeps the
		// last sprite.
		if( BedroomScreen.activeSelf == true){
			
			BedroomScreen.SetActive (true);
			DayCount.SetActive (false);
			
			if( dayCounter == 0f ){
				imgBedroom.GetComponent<Image>().sprite = bmpDay1Bedroom;
			}
			if( dayCounter == 1f ){
				imgBedroom.GetComponent<Image>().sprite = bmpDay2Bedroom;
			}
			if( dayCounter == 2f ){
				imgBedroom.GetComponent<Image>().sprite = bmpDay3Bedroom;
			}
			if( dayCounter == 3f ){
				imgBedroom.GetComponent<Image>().sprite = bmpDay4Bedroom;
			}
			if( dayCounter == 4f ){
				imgBedroom.GetComponent<Image>().sprite = bmpDay5Bedroom;
			}
			if( dayCounter == 5f ){
				imgBedroom.GetComponent<Image>().sprite = bmpEndBedroom;
			}
			
			imgHealthBulb1.gameObject.SetActive(false);
			imgHealthBulb2.gameObject.SetActive(false);
			imgHealthBulb3.gameObject.SetActive(false);
			imgDash.gameObject.SetActive(false);
			imgPatience.gameObject.SetActive(false);
			imgObjectives.gameObject.SetActive(false);
			txtCrossout1.gameObject.SetActive(false);
			txtCrossout2.gameObject.SetActive(false);
			txtCrossout3.gameObject.SetActive(false);
			txtCrossout4.gameObject.SetActive(false);
			txtCrossout5.gameObject.SetActive(false);
			txtPetCount.gameObject.SetActive(false);		
			
			// The clip is set and then stopped every frame, which keeps this AudioSource silent
			// for as long as the bedroom shows.
			DialogMode = true;
			audio.clip = musFirstDay;
			audio.Stop ();
		}
		
			/* BUCKET 1 - DIALOG */
			if(PetTalk1A.Instance.isTalking == true && PetTalk1A.Instance.dialogCounter == 0f){
			// Each pet block writes only the pet's opening line, and only while isTalking is true
			// and dialogCounter is still 0. Any other counter value leaves the box's text
			// untouched. If several pets meet this test in one frame, the block that runs last
			// wins, in the order 1A to 4E.
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "FLINT:";
			txtDialogBody.text = "\"JUST COLLECT ROCKS THAT LOOK LIKE ME, JIM, AND YOU'LL BE FINE, TRUST ME.\"";
		}		
			// Six keys advance the talk. Each is tested separately with GetKeyUp and only while
			// the box is open, so releasing two of them on the same frame calls DialogNext twice.
			if( PetTalk1A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk1A.Instance.DialogNext ();
		}	if( PetTalk1A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk1A.Instance.DialogNext ();
		}	if( PetTalk1A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk1A.Instance.DialogNext ();
		}	if( PetTalk1A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk1A.Instance.DialogNext ();
		}	if( PetTalk1A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk1A.Instance.DialogNext ();
		}	if( PetTalk1A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk1A.Instance.DialogNext ();
		}	
		
			if(PetTalk1B.Instance.isTalking == true && PetTalk1B.Instance.dialogCounter == 0f){
			// Day-one pets use the same pattern as 1A. All twenty PetTalk singletons are read
			// every frame on every day, so each Instance must be non-null whenever Update runs, or
			// the member access throws.
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "SPEEDY:";
			txtDialogBody.text = "\"HURRY! MAKE YOUR DAD HAPPY BEFORE HE RUNS OUT OF PATIENCE!\"";
		}		
			if( PetTalk1B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk1B.Instance.DialogNext ();
		}	if( PetTalk1B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk1B.Instance.DialogNext ();
		}	if( PetTalk1B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk1B.Instance.DialogNext ();
		}	if( PetTalk1B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk1B.Instance.DialogNext ();
		}	if( PetTalk1B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk1B.Instance.DialogNext ();
		}	if( PetTalk1B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk1B.Instance.DialogNext ();
		}	
		
			if(PetTalk1C.Instance.isTalking == true && PetTalk1C.Instance.dialogCounter == 0f){
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "DR. RUBBLE:";
			txtDialogBody.text = "\"BE CAREFUL OF THE PEOPLE HERE, JIM.\"";
		}		
			if( PetTalk1C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk1C.Instance.DialogNext ();
		}	if( PetTalk1C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk1C.Instance.DialogNext ();
		}	if( PetTalk1C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk1C.Instance.DialogNext ();
		}	if( PetTalk1C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk1C.Instance.DialogNext ();
		}	if( PetTalk1C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk1C.Instance.DialogNext ();
		}	if( PetTalk1C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk1C.Instance.DialogNext ();
		}	
		
			if(PetTalk1D.Instance.isTalking == true && PetTalk1D.Instance.dialogCounter == 0f){
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "DWAYNE:";
			txtDialogBody.text = "\"CAN YOU SMELL WHAT YOUR DAD IS COOKING?\"";
		}		
			if( PetTalk1D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk1D.Instance.DialogNext ();
		}	if( PetTalk1D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk1D.Instance.DialogNext ();
		}	if( PetTalk1D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk1D.Instance.DialogNext ();
		}	if( PetTalk1D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk1D.Instance.DialogNext ();
		}	if( PetTalk1D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk1D.Instance.DialogNext ();
		}	if( PetTalk1D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk1D.Instance.DialogNext ();
		}	
		
			if(PetTalk1E.Instance.isTalking == true && PetTalk1E.Instance.dialogCounter == 0f){
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "PEBBLES:";
			txtDialogBody.text = "\"JIM, WHERE'S GRAHAM?\"";
		}		
			if( PetTalk1E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk1E.Instance.DialogNext ();
		}	if( PetTalk1E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk1E.Instance.DialogNext ();
		}	if( PetTalk1E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk1E.Instance.DialogNext ();
		}	if( PetTalk1E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk1E.Instance.DialogNext ();
		}	if( PetTalk1E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk1E.Instance.DialogNext ();
		}	if( PetTalk1E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk1E.Instance.DialogNext ();
		}	
		
		/* BUCKET 2 - DIALOG */
			if(PetTalk2A.Instance.isTalking == true && PetTalk2A.Instance.dialogCounter == 0f){
			// Day-two pets are checked here. Because this runs every frame regardless of
			// dayCounter, day-two text could appear on another day if one of these pets were
			// talking then.
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "DR. RUSTY:";
			txtDialogBody.text = "\"I AM A PHENOMENAL PSYCHIATRIST.\"";
		}		
			if( PetTalk2A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk2A.Instance.DialogNext ();
		}	if( PetTalk2A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk2A.Instance.DialogNext ();
		}	if( PetTalk2A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk2A.Instance.DialogNext ();
		}	if( PetTalk2A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk2A.Instance.DialogNext ();
		}	if( PetTalk2A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk2A.Instance.DialogNext ();
		}	if( PetTalk2A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk2A.Instance.DialogNext ();
		}	
		
			if(PetTalk2B.Instance.isTalking == true && PetTalk2B.Instance.dialogCounter == 0f){
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "SIR STABS:";
			txtDialogBody.text = "\"HELLO, JIM.\"";
		}		
			if( PetTalk2B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk2B.Instance.DialogNext ();
		}	if( PetTalk2B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk2B.Instance.DialogNext ();
		}	if( PetTalk2B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk2B.Instance.DialogNext ();
		}	if( PetTalk2B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk2B.Instance.DialogNext ();
		}	if( PetTalk2B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk2B.Instance.DialogNext ();
		}	if( PetTalk2B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk2B.Instance.DialogNext ();
		}	
		
			if(PetTalk2C.Instance.isTalking == true && PetTalk2C.Instance.dialogCounter == 0f){
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "SHARPY:";
			txtDialogBody.text = "\"YA KNOW WHAT I'M GOOD FOR? NOTHING!\"";
		}		
			if( PetTalk2C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk2C.Instance.DialogNext ();
		}	if( PetTalk2C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk2C.Instance.DialogNext ();
		}	if( PetTalk2C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk2C.Instance.DialogNext ();
		}	if( PetTalk2C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk2C.Instance.DialogNext ();
		}	if( PetTalk2C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk2C.Instance.DialogNext ();
		}	if( PetTalk2C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk2C.Instance.DialogNext ();
		}	
		
			if(PetTalk2D.Instance.isTalking == true && PetTalk2D.Instance.dialogCounter == 0f){
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "GENERAL OBVIOUS:";
			txtDialogBody.text = "\"OH, YOU'RE A LITTLE BOY!\"";
		}		
			if( PetTalk2D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk2D.Instance.DialogNext ();
		}	if( PetTalk2D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk2D.Instance.DialogNext ();
		}	if( PetTalk2D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk2D.Instance.DialogNext ();
		}	if( PetTalk2D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk2D.Instance.DialogNext ();
		}	if( PetTalk2D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk2D.Instance.DialogNext ();
		}	if( PetTalk2D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk2D.Instance.DialogNext ();
		}	
		
			if(PetTalk2E.Instance.isTalking == true && PetTalk2E.Instance.dialogCounter == 0f){
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "BARBARA:";
			txtDialogBody.text = "\"I TELL YA' NOW, DARLIN': I DON' TRUST YOUR FATHER.\"";
		}		
			if( PetTalk2E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk2E.Instance.DialogNext ();
		}	if( PetTalk2E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk2E.Instance.DialogNext ();
		}	if( PetTalk2E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk2E.Instance.DialogNext ();
		}	if( PetTalk2E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk2E.Instance.DialogNext ();
		}	if( PetTalk2E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk2E.Instance.DialogNext ();
		}	if( PetTalk2E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk2E.Instance.DialogNext ();
		}	
		
		/* BUCKET 3 - DIALOG */
			if(PetTalk3A.Instance.isTalking == true && PetTalk3A.Instance.dialogCounter == 0f){
			// Day-three pets follow the same opening-line test and the same six-key advance as the
			// earlier buckets.
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "BUTTERCUP:";
			txtDialogBody.text = "\"OH! YOUR DAD NEEDS ME?\"";
		}		
			if( PetTalk3A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk3A.Instance.DialogNext ();
		}	if( PetTalk3A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk3A.Instance.DialogNext ();
		}	if( PetTalk3A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk3A.Instance.DialogNext ();
		}	if( PetTalk3A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk3A.Instance.DialogNext ();
		}	if( PetTalk3A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk3A.Instance.DialogNext ();
		}	if( PetTalk3A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk3A.Instance.DialogNext ();
		}	
		
			if(PetTalk3B.Instance.isTalking == true && PetTalk3B.Instance.dialogCounter == 0f){
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "ROSIE:";
			txtDialogBody.text = "\"IT'S SUCH A PLEASANT DAY!\"";
		}		
			if( PetTalk3B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk3B.Instance.DialogNext ();
		}	if( PetTalk3B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk3B.Instance.DialogNext ();
		}	if( PetTalk3B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk3B.Instance.DialogNext ();
		}	if( PetTalk3B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk3B.Instance.DialogNext ();
		}	if( PetTalk3B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk3B.Instance.DialogNext ();
		}	if( PetTalk3B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk3B.Instance.DialogNext ();
		}	
		
			if(PetTalk3C.Instance.isTalking == true && PetTalk3C.Instance.dialogCounter == 0f){
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "MILO:";
			txtDialogBody.text = "\"I'M STARTING COMMUNITY COLLEGE THIS SEPTEMBER! I'M EXCITED!\"";
		}		
			if( PetTalk3C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk3C.Instance.DialogNext ();
		}	if( PetTalk3C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk3C.Instance.DialogNext ();
		}	if( PetTalk3C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk3C.Instance.DialogNext ();
		}	if( PetTalk3C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk3C.Instance.DialogNext ();
		}	if( PetTalk3C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk3C.Instance.DialogNext ();
		}	if( PetTalk3C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk3C.Instance.DialogNext ();
		}	
		
			if(PetTalk3D.Instance.isTalking == true && PetTalk3D.Instance.dialogCounter == 0f){
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "GINGER:";
			txtDialogBody.text = "\"OH MY GOD! YOU'RE, LIKE, THE BEST THING THAT WILL EVER HAPPEN TO ME!\"";
		}		
			if( PetTalk3D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk3D.Instance.DialogNext ();
		}	if( PetTalk3D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk3D.Instance.DialogNext ();
		}	if( PetTalk3D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk3D.Instance.DialogNext ();
		}	if( PetTalk3D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk3D.Instance.DialogNext ();
		}	if( PetTalk3D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk3D.Instance.DialogNext ();
		}	if( PetTalk3D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk3D.Instance.DialogNext ();
		}	
		
			if(PetTalk3E.Instance.isTalking == true && PetTalk3E.Instance.dialogCounter == 0f){
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "COCO:";
			txtDialogBody.text = "\"PLEASE SAVE ME FROM THESE PSYCHOS.\"";
		}		
			if( PetTalk3E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk3E.Instance.DialogNext ();
		}	if( PetTalk3E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk3E.Instance.DialogNext ();
		}	if( PetTalk3E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk3E.Instance.DialogNext ();
		}	if( PetTalk3E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk3E.Instance.DialogNext ();
		}	if( PetTalk3E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk3E.Instance.DialogNext ();
		}	if( PetTalk3E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk3E.Instance.DialogNext ();
		}	
		
		/* BUCKET 4 - DIALOG */
			if(PetTalk4A.Instance.isTalking == true && PetTalk4A.Instance.dialogCounter == 0f){
			// Day-four pets are the last bucket. Its writes to the shared dialog box come after
			// the other buckets, so they take precedence in a frame where more than one pet is
			// talking.
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "COLT:";
			txtDialogBody.text = "\"DON'T DO THIS, JIM!\"";
		}		
			if( PetTalk4A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk4A.Instance.DialogNext ();
		}	if( PetTalk4A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk4A.Instance.DialogNext ();
		}	if( PetTalk4A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk4A.Instance.DialogNext ();
		}	if( PetTalk4A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk4A.Instance.DialogNext ();
		}	if( PetTalk4A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk4A.Instance.DialogNext ();
		}	if( PetTalk4A.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk4A.Instance.DialogNext ();
		}	
		
			if(PetTalk4B.Instance.isTalking == true && PetTalk4B.Instance.dialogCounter == 0f){
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "BUD:";
			txtDialogBody.text = "\"HEY! WHAT'S UP? HOW ARE YOU?\"";
		}		
			if( PetTalk4B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk4B.Instance.DialogNext ();
		}	if( PetTalk4B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk4B.Instance.DialogNext ();
		}	if( PetTalk4B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk4B.Instance.DialogNext ();
		}	if( PetTalk4B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk4B.Instance.DialogNext ();
		}	if( PetTalk4B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk4B.Instance.DialogNext ();
		}	if( PetTalk4B.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk4B.Instance.DialogNext ();
		}	
		
			if(PetTalk4C.Instance.isTalking == true && PetTalk4C.Instance.dialogCounter == 0f){
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "SCRATCHEWON:";
			txtDialogBody.text = "\"...I'VE ALWAYS WANTED TO BE A TURTLE.\"";
		}		
			if( PetTalk4C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk4C.Instance.DialogNext ();
		}	if( PetTalk4C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk4C.Instance.DialogNext ();
		}	if( PetTalk4C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk4C.Instance.DialogNext ();
		}	if( PetTalk4C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk4C.Instance.DialogNext ();
		}	if( PetTalk4C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk4C.Instance.DialogNext ();
		}	if( PetTalk4C.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk4C.Instance.DialogNext ();
		}	
		
			if(PetTalk4D.Instance.isTalking == true && PetTalk4D.Instance.dialogCounter == 0f){
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "PRINCE:";
			txtDialogBody.text = "\"THANK YOU FOR SAVING ME FROM THESE VOMIT-WORTHY COLEMANS!\"";
		}		
			if( PetTalk4D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk4D.Instance.DialogNext ();
		}	if( PetTalk4D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk4D.Instance.DialogNext ();
		}	if( PetTalk4D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk4D.Instance.DialogNext ();
		}	if( PetTalk4D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk4D.Instance.DialogNext ();
		}	if( PetTalk4D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk4D.Instance.DialogNext ();
		}	if( PetTalk4D.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk4D.Instance.DialogNext ();
		}	
		
			if(PetTalk4E.Instance.isTalking == true && PetTalk4E.Instance.dialogCounter == 0f){
			DialogMode = true;
			AbbeyDialog.SetActive (true);
			txtDialogWho.text = "BARBARA:";
			txtDialogBody.text = "\"DO YOU UNDERSTAND WHAT IT MEANS TO KILL SOMEONE, JIM?\"";
		}		
			if( PetTalk4E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.X) ) {
			PetTalk4E.Instance.DialogNext ();
		}	if( PetTalk4E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.E) ) {
			PetTalk4E.Instance.DialogNext ();
		}	if( PetTalk4E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Z) ) {
			PetTalk4E.Instance.DialogNext ();
		}	if( PetTalk4E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.Space) ) {
			PetTalk4E.Instance.DialogNext ();
		}	if( PetTalk4E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.LeftShift)) {
			PetTalk4E.Instance.DialogNext ();
		}	if( PetTalk4E.Instance.isTalking == true && AbbeyDialog.activeSelf == true && Input.GetKeyUp(KeyCode.RightShift)) {
			PetTalk4E.Instance.DialogNext ();
		}	
	}
	
	/* Official GUI Functions */
	public void OnTitleScreen() {
		// Shows the title, hides the HUD, the summary and the second credits panel, and starts the
		// title music. Because Play follows a clip change, musTitle starts from its beginning.
		TitleScreen.SetActive (true);
		
		imgHealthBulb1.gameObject.SetActive(false);
		imgHealthBulb2.gameObject.SetActive(false);
		imgHealthBulb3.gameObject.SetActive(false);
		imgDash.gameObject.SetActive(false);
		imgPatience.gameObject.SetActive(false);
		imgObjectives.gameObject.SetActive(false);
		txtCrossout1.gameObject.SetActive(false);
		txtCrossout2.gameObject.SetActive(false);
		txtCrossout3.gameObject.SetActive(false);
		txtCrossout4.gameObject.SetActive(false);
		txtCrossout5.gameObject.SetActive(false);
		txtPetCount.gameObject.SetActive(false);
		SummaryScreen.SetActive (false);
		CreditsScreen2.SetActive(false);
		audio.clip = musTitle;
		audio.Play();
		DialogMode = true;
		}
	
	/// <summary>
	/// Opens the external link through the player API, or inside a web page through browser
	/// JavaScript in a new window, so the page itself stays.
	/// </summary>
	public void OnVellanoBtn() {
		// Application.isWebPlayer is true only when running inside the legacy Unity web player.
		// That is the case where the page is kept and a new window is opened by script instead.
		if (!Application.isWebPlayer)
			Application.OpenURL ("http://arcade-club.example");
		else
			Application.ExternalEval ("window.open('http://arcade-club.example','_blank')");
	}
		
	public void OnEnterGameplay() {
		// Returns to play from any overlay. It shows the health icons, the patience bar and either
		// the objective list or the pet tally, and closes the help, pause, dialog-tree and story
		// panels. It then clears DialogMode and Paused and restarts the day music from its start.
		OutofTimeScreen.SetActive (false);
		// The icons follow HpCur. A value of 3 shows three, 2 shows two and 1 shows one. Any other
		// value, such as 0 after a death or a value above 3, falls to the else branch and shows
		// all three.
		if( Jim.Instance.HpCur == 3f ){
			imgHealthBulb1.gameObject.SetActive(true);
			imgHealthBulb2.gameObject.SetActive(true);
			imgHealthBulb3.gameObject.SetActive(true);
		}else if( Jim.Instance.HpCur == 2f ){
			imgHealthBulb1.gameObject.SetActive(true);
			imgHealthBulb2.gameObject.SetActive(true);
			imgHealthBulb3.gameObject.SetActive(false);
		}else if( Jim.Instance.HpCur == 1f ){
			imgHealthBulb1.gameObject.SetActive(true);
			imgHealthBulb2.gameObject.SetActive(false);
			imgHealthBulb3.gameObject.SetActive(false);
		}else{
			imgHealthBulb1.gameObject.SetActive(true);
			imgHealthBulb2.gameObject.SetActive(true);
			imgHealthBulb3.gameObject.SetActive(true);
		}
		// This marks Jim as inside the play area for the room sound script. OnEndofDayScreen and
		// TimeOut clear the flag again.
		RoomTriggerSFX.Instance.inAbbey = true;
	
		imgPatience.gameObject.SetActive(true);
		// Days 0 to 4 show the five-name objective list, and day five shows the pet tally instead.
		// Because the test reads dayCounter at the moment of the call, step 79 enters day five's
		// play with the list showing until Update's day-five check runs.
		if( dayCounter <=4f ){
			imgObjectives.gameObject.SetActive(true);
		}
		if( dayCounter == 5f ){
			txtPetCount.gameObject.SetActive (true);
			imgObjectives.gameObject.SetActive (false);
		}
		How2PlayScreenStart.SetActive(false);
		How2PlayScreenPause.SetActive(false);
		PauseScreen.SetActive(false);
		DialogTree1.SetActive(false);
		DayCount.SetActive(false);
		DialogMode = false;
		Paused = false;
		audio.clip = musFirstDay;
		audio.Play();
	}
	
	public void OnEnterPauseScreen() {
		// This only opens the pause panel and raises DialogMode. No timescale or Paused flag is
		// changed here.
		PauseScreen.SetActive(true);
		How2PlayScreenPause2.SetActive(false);
		DialogMode = true;
		
	}
	public void OnEnterOptionsMenu() {
		OptionsMenu.SetActive(true);
		TitleScreen.SetActive(false);
	}
	
	public void OnDawn() {
		// dayCounter is advanced by whole steps here and in IntermissionNext at steps 44, 59, 74
		// and 79. Every check in this class compares it with ==, so it has to stay on whole
		// numbers from 0 to 5 for those checks to match.
		dayCounter++;
	}
	
	public void OnEnterHow2PlayStart() {
		// This is reached from the title menu and also from story step 21, which is how day one's
		// play begins.
		How2PlayScreenStart.SetActive(true);
		TitleScreen.SetActive(false);
		
	}
	public void OnEnterHow2PlayStart2() {
		How2PlayScreenStart2.SetActive(true);
		How2PlayScreenStart.SetActive (false);
	}
	
	public void OnEnterHow2PlayPause() {
		// The HUD is hidden behind the help panel, and the pause panel closes. OnEnterGameplay
		// brings the HUD back according to HpCur and dayCounter.
		How2PlayScreenPause.SetActive(true);
		imgHealthBulb1.gameObject.SetActive(false);
		imgHealthBulb2.gameObject.SetActive(false);
		imgHealthBulb3.gameObject.SetActive(false);
		imgDash.gameObject.SetActive(false);
		imgPatience.gameObject.SetActive(false);
		txtPetCount.gameObject.SetActive(false);
		PauseScreen.SetActive (false);
	}
	public void OnEnterHow2PlayPause2() {
		How2PlayScreenPause2.SetActive(true);
		How2PlayScreenPause.SetActive (false);
	}
	
	public void OnEnterCreditsScreen() {
		CreditsScreen.SetActive(true);
		TitleScreen.SetActive(false);
	}
	public void OnEndofDayScreen() {
		// Ends a day's play. It raises DialogMode, tells the room sound script that Jim left,
		// plays the laugh as a one-shot over any music, and hides the objective list and
		// crossouts.
		DialogMode = true;
		EndofDayScreen.SetActive(true);
		RoomTriggerSFX.Instance.inAbbey = false;
		audio.PlayOneShot (sfxJimLaugh);
		imgObjectives.gameObject.SetActive(false);
		txtCrossout1.gameObject.SetActive(false);
		txtCrossout2.gameObject.SetActive(false);
		txtCrossout3.gameObject.SetActive(false);
		txtCrossout4.gameObject.SetActive(false);
		txtCrossout5.gameObject.SetActive(false);
		
		// The header is picked by dayCounter. For example, after day two's play dayCounter is 2
		// and the header reads END OF DAY TWO. A value outside 1 to 5 leaves whatever text the
		// header already had.
		if( dayCounter == 1) {
			txtEndofDayHeader.text = "END OF DAY ONE";
		}else if( dayCounter == 2) {
			txtEndofDayHeader.text = "END OF DAY TWO";
		}else if( dayCounter == 3) {
			txtEndofDayHeader.text = "END OF DAY THREE";
		}
		else if( dayCounter == 4) {
			txtEndofDayHeader.text = "END OF DAY FOUR";
		}
		else if( dayCounter == 5) {
			txtEndofDayHeader.text = "CONGRATULATIONS ON YOUR FRIENDS";
		}
	}
	
	public void PatienceCheck() {
		// The restart runs only when Jim's patience is at or below zero on day one or day two. It
		// closes the bedroom, re-enters play, and re-enables that day's five pets with
		// dialogCounter back at 0. On day three or later, or with patience above zero, nothing
		// happens, and patienceCur is left at its current value in every case.
		if( Jim.Instance.patienceCur <= 0f && dayCounter == 1f ){
			BedroomScreen.SetActive (false);
			OnEnterGameplay();
			PetTalk1A.Instance.gameObject.SetActive(true);PetTalk1A.Instance.dialogCounter = 0f;
			PetTalk1B.Instance.gameObject.SetActive(true);PetTalk1B.Instance.dialogCounter = 0f;
			PetTalk1C.Instance.gameObject.SetActive(true);PetTalk1C.Instance.dialogCounter = 0f;
			PetTalk1D.Instance.gameObject.SetActive(true);PetTalk1D.Instance.dialogCounter = 0f;
			PetTalk1E.Instance.gameObject.SetActive(true);PetTalk1E.Instance.dialogCounter = 0f;
			
		}else if( Jim.Instance.patienceCur <= 0f && dayCounter == 2f ){
			BedroomScreen.SetActive (false);
			OnEnterGameplay();			
			PetTalk2A.Instance.gameObject.SetActive(true);PetTalk2A.Instance.dialogCounter = 0f;
			PetTalk2B.Instance.gameObject.SetActive(true);PetTalk2B.Instance.dialogCounter = 0f;
			PetTalk2C.Instance.gameObject.SetActive(true);PetTalk2C.Instance.dialogCounter = 0f;
			PetTalk2D.Instance.gameObject.SetActive(true);PetTalk2D.Instance.dialogCounter = 0f;
			PetTalk2E.Instance.gameObject.SetActive(true);PetTalk2E.Instance.dialogCounter = 0f;
		}
	}
	
	public void OnEnterBedroom() {
		// Closes the end-of-day panel and opens the bedroom. The art choice here matches the one
		// in Update, which then holds it in place each frame: dayCounter 0 shows the day-one room
		// and 5 shows the end room.
		EndofDayScreen.SetActive (false);
		BedroomScreen.SetActive (true);
		DayCount.SetActive (false);
		
		if( dayCounter == 0f ){
			imgBedroom.GetComponent<Image>().sprite = bmpDay1Bedroom;
		}
		if( dayCounter == 1f ){
			imgBedroom.GetComponent<Image>().sprite = bmpDay2Bedroom;
		}
		if( dayCounter == 2f ){
			imgBedroom.GetComponent<Image>().sprite = bmpDay3Bedroom;
		}
		if( dayCounter == 3f ){
			imgBedroom.GetComponent<Image>().sprite = bmpDay4Bedroom;
		}
		if( dayCounter == 4f ){
			imgBedroom.GetComponent<Image>().sprite = bmpDay5Bedroom;
		}
		if( dayCounter == 5f ){
			imgBedroom.GetComponent<Image>().sprite = bmpEndBedroom;
		}
		
		imgHealthBulb1.gameObject.SetActive(false);
		imgHealthBulb2.gameObject.SetActive(false);
		imgHealthBulb3.gameObject.SetActive(false);
		imgDash.gameObject.SetActive(false);
		imgPatience.gameObject.SetActive(false);
		txtPetCount.gameObject.SetActive(false);		
		
		// Music stops in the bedroom. The story resumes in OnNewDay, which moves
		// intermissionCounter past the step that opened the bedroom.
		DialogMode = true;
		audio.clip = musFirstDay;
		audio.Stop ();
	}
	
	public void OnBeginGame() {
		// Switches from the title camera to the game camera, parks Jim at the room exit, and opens
		// the story panel blank except for its first button label. The story itself starts when
		// IntermissionNext runs with intermissionCounter at 0.
		TitleScreen.SetActive (false);
		TitleCam.enabled = false;
		GameCam.enabled = true;
		// The exit position is copied into a new vector component by component. Both Find results
		// from Start must be non-null here, or this line throws.
		teleJim.transform.position = new Vector3( roomExit.transform.position.x, roomExit.transform.position.y, roomExit.transform.position.z );
		How2PlayScreenStart2.SetActive(false);
		
		DayCount.SetActive (true);
		imgHomeDialogBox.gameObject.SetActive (false);
		imgImageBackground.gameObject.SetActive (false);
		txtDayCountHeader.text = string.Empty;
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = string.Empty;
		txtDayCountButton.text = "TALK TO MOM";
		audio.Stop ();
		// The 0.3 volume stays on this AudioSource for all later music, and PlayOneShot sounds are
		// scaled by it as well.
		audio.volume = 0.3f;
	}
	
	public void IntermissionNext() {
		// Dispatches one story step per call, chosen by intermissionCounter. Most steps raise the
		// counter themselves, so the next call shows the next line. The section-ending steps 12,
		// 21, 44, 59, 74, 79 and 86 leave it unchanged, and OnNewDay adds the step that moves into
		// the next section. Example: after StartNext12 the counter is 12, and the next call opens
		// the bedroom and stays at 12. OnNewDay then makes it 13 and runs DayOneNext1, which
		// leaves it at 14. Values above 86 do nothing.
		if( intermissionCounter == 0f ){
			StartNext1();
		}else if( intermissionCounter == 1f ){
			StartNext2();
		}else if( intermissionCounter == 2f ){
			StartNext3();
		}else if( intermissionCounter == 3f ){
			StartNext4();
		}else if( intermissionCounter == 4f ){
			StartNext5();
		}else if( intermissionCounter == 5f ){
			StartNext6();
		}else if( intermissionCounter == 6f ){
			StartNext7();
		}else if( intermissionCounter == 7f ){
			StartNext8();
		}else if( intermissionCounter == 8f ){
			StartNext9();
		}else if( intermissionCounter == 9f ){
			StartNext10();
		}else if( intermissionCounter == 10f ){
			StartNext11();
		}else if( intermissionCounter == 11f ){
			StartNext12();
		}else if( intermissionCounter == 12f ){
			// Step 12 does not advance, so a repeated call reopens the bedroom until OnNewDay
			// moves past it.
			OnEnterBedroom();
		}
		//Bedroom
		else if( intermissionCounter == 13f ){
			DayOneNext1 ();
		}else if( intermissionCounter == 14f ){
			DayOneNext2 ();
		}else if( intermissionCounter == 15f ){
			DayOneNext3 ();
		}else if( intermissionCounter == 16f ){
			DayOneNext4 ();
		}else if( intermissionCounter == 17f ){
			DayOneNext5 ();
		}else if( intermissionCounter == 18f ){
			DayOneNext6 ();
		}else if( intermissionCounter == 19f ){
			DayOneNext7 ();
		}else if( intermissionCounter == 20f ){
			DayOneNext8 ();
		}else if( intermissionCounter == 21f ){
			// Day one starts through the how-to-play screen instead of OnEnterGameplay, and
			// dayCounter is not raised here, unlike steps 44, 59, 74 and 79. The objective slots
			// get day one's five names.
			OnEnterHow2PlayStart ();
			txtObjective1.text = "FLINT";
			txtObjective2.text = "SPEEDY";
			txtObjective3.text = "DR. RUBBLE";
			txtObjective4.text = "DWAYNE";
			txtObjective5.text = "PEBBLES";
		}
		
		//Bedroom
		else if( intermissionCounter == 22f ){
			DayTwoNext1 ();
		}else if( intermissionCounter == 23f ){
			DayTwoNext2 ();
		}else if( intermissionCounter == 24f ){
			DayTwoNext3 ();
		}else if( intermissionCounter == 25f ){
			DayTwoNext4 ();
		}else if( intermissionCounter == 26f ){
			DayTwoNext5 ();
		}else if( intermissionCounter == 27f ){
			DayTwoNext6 ();
		}else if( intermissionCounter == 28f ){
			DayTwoNext7 ();
		}else if( intermissionCounter == 29f ){
			DayTwoNext8 ();
		}else if( intermissionCounter == 30f ){
			DayTwoNext9 ();
		}else if( intermissionCounter == 31f ){
			DayTwoNext10 ();
		}else if( intermissionCounter == 32f ){
			DayTwoNext11 ();
		}else if( intermissionCounter == 33f ){
			DayTwoNext12 ();
		}else if( intermissionCounter == 34f ){
			DayTwoNext13 ();
		}else if( intermissionCounter == 35f ){
			DayTwoNext14 ();
		}else if( intermissionCounter == 36f ){
			DayTwoNext15 ();
		}else if( intermissionCounter == 37f ){
			DayTwoNext16 ();
		}else if( intermissionCounter == 38f ){
			DayTwoNext17 ();
		}else if( intermissionCounter == 39f ){
			DayTwoNext18 ();
		}else if( intermissionCounter == 40f ){
			DayTwoNext19 ();
		}else if( intermissionCounter == 41f ){
			DayTwoNext20 ();
		}else if( intermissionCounter == 42f ){
			DayTwoNext21 ();
		}else if( intermissionCounter == 43f ){
			DayTwoNext22 ();
		}else if( intermissionCounter == 44f ){
			// Day two's play begins and dayCounter goes up by one. If it was 1, it becomes 2,
			// which is the value PatienceCheck and TryAgain use to restore the day-two pets and
			// the 125 patience.
			OnEnterGameplay ();
			dayCounter++;
			
			txtObjective1.text = "DR. RUSTY";
			txtObjective2.text = "SIR STABS";
			txtObjective3.text = "SHARPY";
			txtObjective4.text = "GENERAL OBVIOUS";
			txtObjective5.text = "BARBARA";
		}

		//Bedroom
		else if( intermissionCounter == 45f ){
			DayThreeNext1 ();
		}else if( intermissionCounter == 46f ){
			DayThreeNext2 ();
		}else if( intermissionCounter == 47f ){
			DayThreeNext3 ();
		}else if( intermissionCounter == 48f ){
			DayThreeNext4 ();
		}else if( intermissionCounter == 49f ){
			DayThreeNext5 ();
		}else if( intermissionCounter == 50f ){
			DayThreeNext6 ();
		}else if( intermissionCounter == 51f ){
			DayThreeNext7 ();
		}else if( intermissionCounter == 52f ){
			DayThreeNext8 ();
		}else if( intermissionCounter == 53f ){
			DayThreeNext9 ();
		}else if( intermissionCounter == 54f ){
			DayThreeNext10 ();
		}else if( intermissionCounter == 55f ){
			DayThreeNext11 ();
		}else if( intermissionCounter == 56f ){
			DayThreeNext12 ();
		}else if( intermissionCounter == 57f ){
			DayThreeNext13 ();
		}else if( intermissionCounter == 58f ){
			DayThreeNext14 ();
		}else if( intermissionCounter == 59f ){
			// Day three's play begins with the same pattern as step 44. Day three has no restore
			// branch in PatienceCheck or TryAgain.
			OnEnterGameplay();
			dayCounter++;
			
			txtObjective1.text = "BUTTERCUP";
			txtObjective2.text = "ROSIE";
			txtObjective3.text = "MILO";
			txtObjective4.text = "GINGER";
			txtObjective5.text = "COCO";
		}
		
		//Bedroom
		else if( intermissionCounter == 60f ){
			DayFourNext1 ();
		}else if( intermissionCounter == 61f ){
			DayFourNext2 ();
		}else if( intermissionCounter == 62f ){
			DayFourNext3 ();
		}else if( intermissionCounter == 63f ){
			DayFourNext4 ();
		}else if( intermissionCounter == 64f ){
			DayFourNext5 ();
		}else if( intermissionCounter == 65f ){
			DayFourNext6 ();
		}else if( intermissionCounter == 66f ){
			DayFourNext7 ();
		}else if( intermissionCounter == 67f ){
			DayFourNext8 ();
		}else if( intermissionCounter == 68f ){
			DayFourNext9 ();
		}else if( intermissionCounter == 69f ){
			DayFourNext10 ();
		}else if( intermissionCounter == 70f ){
			DayFourNext11 ();
		}else if( intermissionCounter == 71f ){
			DayFourNext12 ();
		}else if( intermissionCounter == 72f ){
			DayFourNext13 ();
		}else if( intermissionCounter == 73f ){
			DayFourNext14 ();
		}else if( intermissionCounter == 74f ){
			// Day four's play begins. OnEnterGameplay runs before the increment, so it decides the
			// HUD layout from the previous dayCounter.
			OnEnterGameplay ();
			dayCounter++;
			
			txtObjective1.text = "COLT";
			txtObjective2.text = "BUD";
			txtObjective3.text = "SCRATCHEWON";
			txtObjective4.text = "PRINCE";
			txtObjective5.text = "ACE";
		}
		
		//Bedroom
		else if( intermissionCounter == 75f ){
			DayFiveNext1 ();
		}else if( intermissionCounter == 76f ){
			DayFiveNext2 ();
		}else if( intermissionCounter == 77f ){
			DayFiveNext3 ();
		}else if( intermissionCounter == 78f ){
			DayFiveNext4 ();
		}else if( intermissionCounter == 79f ){
			// Day five's play begins without rewriting the objective names. OnEnterGameplay sees
			// dayCounter before the increment, so with 4 it first shows the objective list. After
			// the increment dayCounter is 5, and Update then replaces the list with the pet tally
			// on the next frame.
			OnEnterGameplay ();
			dayCounter++;
		}else if( intermissionCounter == 80f ){
			EndGameNext1 ();
		}else if( intermissionCounter == 81f ){
			EndGameNext2 ();
		}else if( intermissionCounter == 82f ){
			EndGameNext3 ();
		}else if( intermissionCounter == 83f ){
			EndGameNext4 ();
		}else if( intermissionCounter == 84f ){
			EndGameNext5 ();
		}else if( intermissionCounter == 85f ){
			EndGameNext6 ();
		}else if( intermissionCounter == 86f ){
			// Step 86 opens the summary and does not advance, so further calls keep reopening it.
			OnSummaryScreen ();
		}
	}
	
	public void StartNext1() {
		// This is the first story frame. It shows Mom's portrait, the dialog box and the
		// background, hides the header card, and moves the counter to 1. Each StartNext step
		// writes the speaker, the line and the button label, and adds exactly one to
		// intermissionCounter.
		imgDayCountImage.gameObject.SetActive (true);
		imgDayCountImage.GetComponent<Image>().sprite = bmpJimMom;
		txtDayCountHeader.gameObject.SetActive(false);
		imgHomeDialogBox.gameObject.SetActive (true);
		imgImageBackground.gameObject.SetActive (true);
		txtDayCountWho.text = "MOM:";
		txtDayCountBody.text = "\"HEY JIMMY, I KNOW YOU'VE BEEN HAVING TROUBLES FINDING FRIENDS AT SCHOOL.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void StartNext2() {
		imgDayCountImage.GetComponent<Image>().sprite = bmpJimFather;
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"YOU'RE NOT GOING TO BE HAPPY IF YOU DON'T HAVE FRIENDS, JIM.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void StartNext3() {
		imgDayCountImage.GetComponent<Image>().sprite = bmpJimMom;
		txtDayCountWho.text = "MOM:";
		txtDayCountBody.text = "\"RIGHT, HERE'S A NEW FRIEND, HONEY.\"";
		txtDayCountButton.text = "RECEIVE";
		intermissionCounter++;
	}
	
	public void StartNext4() {
		imgDayCountImage.GetComponent<Image>().sprite = bmpRocky;
		// The speaker is cleared for narration while the portrait slot shows the gift's sprite.
		// PlayOneShot layers the item sound without replacing the AudioSource's clip.
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = "MOM GAVE YOU A NEW FRIEND, MR. ROCKY!";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
		audio.PlayOneShot(sfxNiceItem);
	}
	
	public void StartNext5() {
		imgDayCountImage.GetComponent<Image>().sprite = bmpJimFather;
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"YOU'RE ALREADY HAPPIER.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void StartNext6() {
		imgDayCountImage.GetComponent<Image>().sprite = bmpJimFather;
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"MR. ROCKY IS QUITE A CHARMER!\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void StartNext7() {
		imgDayCountImage.GetComponent<Image>().sprite = bmpJimFather;
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"...I'LL BE BACK.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void StartNext8() {
		// This narration step hides the portrait and background but keeps the dialog box.
		// StartNext9 turns both back on and sets Mom's sprite again.
		imgDayCountImage.gameObject.SetActive (false);
		imgImageBackground.gameObject.SetActive (false);
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = "FATHER LEFT THE ROOM, AND MOM GRABBED YOU AND LOOKED INTO YOUR EYES.";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void StartNext9() {
		imgDayCountImage.gameObject.SetActive (true);
		imgDayCountImage.GetComponent<Image>().sprite = bmpJimMom;
		imgImageBackground.gameObject.SetActive (true);
		txtDayCountWho.text = "MOM:";
		txtDayCountBody.text = "\"PLEASE KEEP YOUR NEW FRIEND, JIMMY. KEEP IT IN YOUR ROOM.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void StartNext10() {
		txtDayCountWho.text = "MOM:";
		txtDayCountBody.text = "\"YOUR FATHER WILL KNOW YOU KEPT IT, OKAY?\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void StartNext11() {
		txtDayCountWho.text = "MOM:";
		txtDayCountBody.text = "\"YOU'LL BE MEETING A NEW FRIEND TOMORROW. A REAL ONE.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void StartNext12() {
		txtDayCountWho.text = "MOM:";
		txtDayCountBody.text = "\"HIS NAME IS DOCTOR WINSTON, AND YOU AND I ARE GOING TO BE LIVING IN THE BIG CITY TO SEE HIM.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	public void StartNext13() {
		txtDayCountWho.text = "MOM:";
		txtDayCountBody.text = "\"SO STAY STRONG, HONEY.\"";
		txtDayCountButton.text = "GO TO BEDROOM";
		intermissionCounter++;
	}
	
	//Go to bedroom scene
	public void DayOneNext1() {
		// Opens day one's story section with only the header card. The portrait and boxes are
		// hidden, the music is stopped, and Jim's patience is refilled for the day. The other day
		// openers follow this shape with 125, 100, 200 and 1.
		txtDayCountHeader.gameObject.SetActive(true);
		imgDayCountImage.gameObject.SetActive(false);
		imgHomeDialogBox.gameObject.SetActive (false);
		imgImageBackground.gameObject.SetActive (false);
		
		txtDayCountHeader.text = "DAY ONE";
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = string.Empty;
		txtDayCountButton.text = "GO TO SCHOOL";
		intermissionCounter++;
		audio.clip = musFirstDay;
		audio.Stop ();
		Jim.Instance.patienceCur = 200f;
		
	}
	
	public void DayOneNext2() {
		txtDayCountHeader.gameObject.SetActive(false);
		imgDayCountImage.gameObject.SetActive(true);
		// The header card is swapped for Father's portrait and the dialog box, and the remaining
		// day-one steps only change text.
		imgDayCountImage.GetComponent<Image>().sprite = bmpJimFather;
		imgHomeDialogBox.gameObject.SetActive (true);
		imgImageBackground.gameObject.SetActive (true);
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"HELLO, JIM.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayOneNext3() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"I KNOW MR. ROCKY ISN'T ENOUGH.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayOneNext4() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"HE HAS A SOLID PERSONALITY, BUT HE HARDLY BREATHES.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayOneNext5() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"BUT IF HE MAKES YOU HAPPY. DON'T BOTHER GOING TO SCHOOL.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayOneNext6() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"FIND SOME MORE ROCK FRIENDS FOR THE DAY.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayOneNext7() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"I CAN'T STAND THE THOUGHT OF YOU UNHAPPY, JIM.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayOneNext8() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"YOU'D MIGHT AS WELL BE DEAD.\"";
		// After this step the counter is 21, so the next IntermissionNext call opens the
		// how-to-play screen and fills the day-one names.
		txtDayCountButton.text = "FIND FRIENDS";
		intermissionCounter++;
	}
	
	//Go to bedroom scene
	public void DayTwoNext1() {
		txtDayCountHeader.gameObject.SetActive(true);
		imgHomeDialogBox.gameObject.SetActive (false);
		imgImageBackground.gameObject.SetActive (false);
		imgDayCountImage.gameObject.SetActive(false);
		
		txtDayCountHeader.text = "DAY TWO";
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = string.Empty;
		txtDayCountButton.text = "TALK TO MOM";
		intermissionCounter++;
		audio.clip = musFirstDay;
		audio.Stop ();
		// This 125 matches the value TryAgain restores when a day-two attempt is retried.
		Jim.Instance.patienceCur = 125f;
	}
	
	public void DayTwoNext2() {
		txtDayCountHeader.gameObject.SetActive(false);
		imgHomeDialogBox.gameObject.SetActive (true);
		imgImageBackground.gameObject.SetActive (true);
		imgDayCountImage.gameObject.SetActive(true);
		imgDayCountImage.GetComponent<Image>().sprite = bmpJimMom;
		
		txtDayCountWho.text = "MOM:";
		txtDayCountBody.text = "\"JIMMY, DON'T TALK TO YOUR FATHER.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext3() {
		txtDayCountWho.text = "MOM:";
		txtDayCountBody.text = "\"HE MIGHT HURT YOU--\"";
		
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext4() {
		txtDayCountWho.text = "MOM:";
		txtDayCountBody.text = "\"--HE MIGHT NOT THINK YOU'RE HAPPY.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext5() {
		// For narration the portrait and background are hidden, and DayTwoNext6 shows them again.
		// No sprite is set there, so Mom's portrait from DayTwoNext2 returns.
		imgDayCountImage.gameObject.SetActive (false);
		imgImageBackground.gameObject.SetActive (false);
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = "YOU HEAR FOOTSTEPS UPSTAIRS.";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext6() {
		imgDayCountImage.gameObject.SetActive (true);
		imgImageBackground.gameObject.SetActive (true);
		txtDayCountWho.text = "MOM:";
		txtDayCountBody.text = "\"I'LL BE IN THE BASEMENT, HONEY. DON'T TELL HIM.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext7() {
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = "MOM EXHALES AND HOLDS BACK TEARS.";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext8() {
		txtDayCountWho.text = "MOM:";
		txtDayCountBody.text = "\"WE'RE STILL GOING TO THE BIG CITY. STAY STRONG.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext9() {
		imgDayCountImage.gameObject.SetActive (false);
		imgImageBackground.gameObject.SetActive (false);
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = "SHE RUSHES DOWN TO THE BASEMENT, AND HARD FOOTSTEPS UPSTAIRS WALK DOWN INTO THE LIVING ROOM.";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext10() {
		imgDayCountImage.gameObject.SetActive (true);
		imgDayCountImage.GetComponent<Image>().sprite = bmpJimFather;
		imgImageBackground.gameObject.SetActive (true);
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"JIM...\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext11() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"YOU'RE NOT GOING TO BE HAPPY IN THE BIG CITY.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext12() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"YOUR MOM AND I TALKED ABOUT IT, AND WE AGREED YOU AREN'T GOING TO FIND FRIENDS THERE.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext13() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"I KNOW, IT'S CONFUSING.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext14() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"PEOPLE DON'T UNDERSTAND YOU. THEY JUDGE WHEN THEY SHOULD BE JUDGED THEMSELVES.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext15() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"...EVEN YOUR MOM.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext16() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "...";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext17() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "YOU NEED TO BE SHARP, JIM. HERE.";
		txtDayCountButton.text = "RECEIVE";
		intermissionCounter++;
	}
	
	public void DayTwoNext18() {
		// The portrait slot briefly shows the gift's sprite, and DayTwoNext19 puts Father's sprite
		// back.
		imgDayCountImage.GetComponent<Image>().sprite = bmpStabby;
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = "FATHER GAVE YOU A NEW FRIEND, MR. EDGEY!";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
		audio.PlayOneShot(sfxNiceItem);
	}
	
	public void DayTwoNext19() {
		imgDayCountImage.GetComponent<Image>().sprite = bmpJimFather;
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"MR. EDGEY HAS BEEN A TRUSTED CONFIDANT THESE LAST FEW MONTHS.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext20() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"MAKE MORE FRIENDS TODAY, JIM. YOU CAN FIND NEW KNIFE FRIENDS.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext21() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"KNIVES ARE SMART, AND THEY GET STRAIGHT TO THE POINT.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayTwoNext22() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"AND SOON, JIM--IF YOU WANT TO BE HAPPY--YOU'LL HAVE TO GET TO THAT POINT.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
		// Music restarts on the last line before play. Step 44 then calls OnEnterGameplay, which
		// sets the same clip and restarts it once more.
		audio.clip = musFirstDay;
		audio.Play ();
	}
	
	//Go to bedroom scene
	public void DayThreeNext1() {
		txtDayCountHeader.gameObject.SetActive(true);
		imgHomeDialogBox.gameObject.SetActive (false);
		imgImageBackground.gameObject.SetActive (false);
		imgDayCountImage.gameObject.SetActive(false);
		
		txtDayCountHeader.text = "DAY THREE";
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = string.Empty;
		txtDayCountButton.text = "GO TO SCHOOL";
		intermissionCounter++;
		audio.clip = musFirstDay;
		audio.Stop ();
		// Day three refills patience to 100.
		Jim.Instance.patienceCur = 100f;
	}
	
	public void DayThreeNext2() {
		txtDayCountHeader.gameObject.SetActive(false);
		// The dialog box turns on for narration, but the portrait and background stay off.
		// DayThreeNext3 turns them on with Father's sprite.
		imgHomeDialogBox.gameObject.SetActive (true);
		
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = "YOU FOUND A GLORIOUSLY BIG ROCK IN THE MIDDLE OF THE LIVING ROOM.";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayThreeNext3() {
		imgDayCountImage.gameObject.SetActive (true);
		imgDayCountImage.GetComponent<Image>().sprite = bmpJimFather;	
		imgImageBackground.gameObject.SetActive (true);
	
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "I FOUND YOU ANOTHER FRIEND, JIM.";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayThreeNext4() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"HE GLIMMERS... A LOT.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayThreeNext5() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"HOW'S THAT FOR A FRIEND?\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
		
	public void DayThreeNext6() {
		imgDayCountImage.GetComponent<Image>().sprite = bmpGleamy;
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = "FATHER GAVE YOU A NEW FRIEND, MR. GLIMMERS!";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
		audio.PlayOneShot(sfxNiceItem);
	}
	
	public void DayThreeNext7() {
		imgDayCountImage.GetComponent<Image>().sprite = bmpJimFather;
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"HE'S BETTER THAN ALL YOUR FRIENDS, JIM. YOU CAN KEEP HIM SOMEWHERE SPECIAL.\"";
		txtDayCountButton.text = "GO DOWNSTAIRS";
		intermissionCounter++;
	}
	
	public void DayThreeNext8() {
		// Narration hides the portrait and background, and the next three steps keep them hidden.
		imgDayCountImage.gameObject.SetActive (false);
		imgImageBackground.gameObject.SetActive (false);
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = "THE BASEMENT USED TO BE FATHER'S MEAT CELLAR. NOW IT'S SIMPLY FILLED WITH EMPTY HOOKS.";
		txtDayCountButton.text = "FILL THE HOOKS";
		intermissionCounter++;
	}
	
	public void DayThreeNext9() {
		// Each of these three steps plays the sfxGutSpread one-shot with empty speaker and body
		// text, so only the button label changes from press to press.
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = string.Empty;
		txtDayCountButton.text = "SPREAD";
		intermissionCounter++;
		audio.PlayOneShot(sfxGutSpread);
	}
	
	public void DayThreeNext10() {
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = string.Empty;
		txtDayCountButton.text = "SPREAD MORE";
		intermissionCounter++;
		audio.PlayOneShot(sfxGutSpread);
	}
	
	public void DayThreeNext11() {
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = string.Empty;
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
		audio.PlayOneShot(sfxGutSpread);
	}
	
	public void DayThreeNext12() {
		// The portrait returns without a sprite change. DayThreeNext7 last set bmpJimFather, so
		// the frame shows Father, not the gift sprite from DayThreeNext6.
		imgDayCountImage.gameObject.SetActive (true);
		imgImageBackground.gameObject.SetActive (true);
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "MR. GLIMMERS IS VERY CHARISTMATIC! IN FACT, HE'S INSIDE ALL OF US.";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayThreeNext13() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "BUT WE DON'T HAVE ENOUGH OF MR. GLIMMERS TO COVER THE ROOM.";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayThreeNext14() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "YOU CAN FIND MORE OF HIM IN MR. GREGER'S STABLE.";
		txtDayCountButton.text = "FIND FRIENDS";
		intermissionCounter++;
		audio.clip = musFirstDay;
		audio.Play ();
	}
	
	//Go to bedroom scene
	public void DayFourNext1() {
		imgDayCountImage.gameObject.SetActive(false);
		
		txtDayCountHeader.gameObject.SetActive(true);
		imgHomeDialogBox.gameObject.SetActive (false);
		imgImageBackground.gameObject.SetActive (false);
		
		txtDayCountHeader.text = "DAY FOUR";
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = string.Empty;
		txtDayCountButton.text = "TALK TO FATHER";
		intermissionCounter++;
		audio.clip = musFirstDay;
		audio.Stop ();
		Jim.Instance.patienceCur = 200f;
	}
	
	public void DayFourNext2() {
		txtDayCountHeader.gameObject.SetActive(false);
		// The portrait is shown without a sprite being set, so it keeps its last sprite. After day
		// three that is bmpJimFather from DayThreeNext7.
		imgDayCountImage.gameObject.SetActive(true);
		imgHomeDialogBox.gameObject.SetActive (true);
		imgImageBackground.gameObject.SetActive (true);
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"THE TOWNSFOLK ARE JUDGING YOU, JIM.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayFourNext3() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"I KNOW IT'S HORRIFYING, BUT IT'S OKAY, SON.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayFourNext4() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"YOU'RE MAKING FRIENDS WITH PEOPLE THAT THEY CAN'T.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayFourNext5() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"THE TOWNSFOLK ARE JUST JEALOUS.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayFourNext6() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"AFTER ONE MAKES A FEW SPECIAL FRIENDS, HE OR SHE CAN MAKE FRIENDS WITH ANYONE.\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayFourNext7() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"LIKE YOUR DOG, GRAHAM. HE WAS A BAD DOG, BUT SIR STABS TALKED TO HIM. AND...\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayFourNext8() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"WELL, YOU KNOW HOW GOOD OF FRIENDS YOU TWO WERE...\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayFourNext9() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"UNTIL YOUR MOM FOUND HIM IN YOUR ROOM!\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayFourNext10() {
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = "\"I DON'T KNOW WHAT HER PROBLEM WAS.\"";
		// Despite the FIND FRIENDS label, this step only moves the counter to 70. Play starts at
		// step 74.
		txtDayCountButton.text = "FIND FRIENDS";
		intermissionCounter++;
	}
	
	public void DayFourNext11() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "...";
		txtDayCountButton.text = "NEXT:";
		intermissionCounter++;
	}
	
	public void DayFourNext12() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"WHY DON'T YOU MAKE FRIENDS WITH THE TOWNFOLK'S DOGS.\"";
		txtDayCountButton.text = "NEXT:";
		intermissionCounter++;
	}
	
	public void DayFourNext13() {
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "\"TEACH THEM ANYONE CAN MAKE FRIENDS ONCE YOU GET STARTED!\"";
		txtDayCountButton.text = "NEXT:";
		intermissionCounter++;
	}
	
	public void DayFourNext14() {
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = "FATHER CHUCKLED.";
		txtDayCountButton.text = "FIND FRIENDS";
		intermissionCounter++;
		// The last day-four line starts the music. Step 74 then enters play and fills day four's
		// names.
		audio.clip = musFirstDay;
		audio.Play ();
	}
	
	//Go to bedroom scene
	public void DayFiveNext1() {
		imgDayCountImage.gameObject.SetActive(false);
		txtDayCountHeader.gameObject.SetActive(true);
		imgHomeDialogBox.gameObject.SetActive (false);
		imgImageBackground.gameObject.SetActive (false);
		
		txtDayCountHeader.text = "DAY FIVE";
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = string.Empty;
		txtDayCountButton.text = "TALK TO FATHER";
		intermissionCounter++;
		audio.clip = musFirstDay;
		audio.Stop ();
		// Day five starts patience at 1 instead of a full bar. The tally text is set to "/12" to
		// appear beside txtPetCountCur's count.
		Jim.Instance.patienceCur = 1f;
		txtPetCount.text = "/12";
	}
	
	public void DayFiveNext2() {
		// The portrait again relies on its last sprite, which is still bmpJimFather because no
		// day-four step changes it.
		imgDayCountImage.gameObject.SetActive(true);
		txtDayCountHeader.gameObject.SetActive(false);
		imgHomeDialogBox.gameObject.SetActive (true);
		imgImageBackground.gameObject.SetActive (true);
		txtDayCountWho.text = "FATHER";
		txtDayCountBody.text = "\"TODAY'S THE DAY, JIM!\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayFiveNext3() {
		imgDayCountImage.gameObject.SetActive(true);
		txtDayCountHeader.gameObject.SetActive(false);
		txtDayCountWho.text = "FATHER";
		txtDayCountBody.text = "\"OH, I CAN SEE THE EXCITMENT IN YOUR EYES!\"";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void DayFiveNext4() {
		imgDayCountImage.gameObject.SetActive(true);
		txtDayCountHeader.gameObject.SetActive(false);
		txtDayCountWho.text = "FATHER";
		txtDayCountBody.text = "\"TODAY YOU MAKE FRIENDS WITH EVERYONE!\"";
		txtDayCountButton.text = "FIND FRIENDS";
		intermissionCounter++;
		audio.clip = musFirstDay;
		audio.Play ();
	}
	
	public void EndGameNext1() {
		// Ending narration hides the portrait but leaves the dialog box and background as day five
		// left them.
		imgDayCountImage.gameObject.SetActive(false);
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = "IT'S A COLD NIGHT, SO YOU CUDDLE UP WITH GRAHAM AND A COUPLE OTHER FRIENDS.";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void EndGameNext2() {
		imgDayCountImage.gameObject.SetActive(false);
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = "ONE FRIEND, MR. GREGER, LOOKS AT YOU WITH EMPTY, WELCOMINGLY UNJUDGING EYES.";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void EndGameNext3() {
		imgDayCountImage.gameObject.SetActive(false);
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = "YOU WAKE UP THE NEXT DAY FEELING WARM AND LOVED.";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void EndGameNext4() {
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = "YOU HEAR A SCREAM DOWNSTAIRS.";
		txtDayCountButton.text = "RUN DOWNSTAIRS";
		intermissionCounter++;
	}
	
	public void EndGameNext5() {
		// Mom's sprite and the background return for the final two lines. The next call after
		// EndGameNext6 is step 86, the summary.
		imgDayCountImage.gameObject.SetActive(true);
		imgDayCountImage.GetComponent<Image>().sprite = bmpJimMom;
		imgImageBackground.gameObject.SetActive(true);
		txtDayCountWho.text = "MOM:";
		txtDayCountBody.text = "JIMMY! HONEY! ARE YOU OKAY?";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void EndGameNext6() {
		txtDayCountWho.text = "MOM:";
		txtDayCountBody.text = "OH MY GOD! YOU'RE COVERED IN BLOOD!";
		txtDayCountButton.text = "END";
		intermissionCounter++;
		// Music restarts on the last ending line, just before the summary opens.
		audio.clip = musFirstDay;
		audio.Play ();
	}
	
	public void EndGameNext7() {
		txtDayCountWho.text = string.Empty;
		txtDayCountBody.text = "MR. GLIMMERS WAS ALL OVER YOU.";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void EndGameNext8() {
		imgDayCountImage.gameObject.SetActive(true);
		imgDayCountImage.GetComponent<Image>().sprite = bmpJimMom;
		txtDayCountWho.text = "FATHER:";
		txtDayCountBody.text = "JIMMY! HONEY! ARE YOU OKAY?";
		txtDayCountButton.text = "NEXT";
		intermissionCounter++;
	}
	
	public void EndGameNext9() {
		// Goes straight to the summary, the same screen that step 86 of IntermissionNext opens.
		OnSummaryScreen();
	}
	
	public void OnNewDay() {
		// Runs only while dayCounter is 5 or less. It moves intermissionCounter past the
		// section-ending step the last call left it on and shows the next story line. It then
		// closes the bedroom, returns Jim to the room exit, refills his health to 3, marks him
		// alive and zeroes the daily pet count. Example: from step 44 it moves to 45 and shows the
		// DAY THREE card.
		if( dayCounter <= 5 ) {
			intermissionCounter++;
			IntermissionNext ();
			BedroomScreen.SetActive (false);
			DialogMode = true;
			teleJim.transform.position = new Vector3( roomExit.transform.position.x, roomExit.transform.position.y, roomExit.transform.position.z );
			Jim.Instance.HpCur = 3f;
			Jim.Instance.iState = Jim.PlayStates.Alive;
			Jim.Instance.petCounter = 0;
			txtPetCountCur.text = Jim.Instance.petCounter.ToString();
			// The story panel has to be reopened here because OnEnterBedroom and the bedroom block
			// in Update hid it.
			DayCount.SetActive(true);
			EndofDayScreen.SetActive (false);
		}
		
	}
	
	public void OnSummaryScreen() {
		// Shows the final score from Jim.overallPets with the HUD hidden. Unlike petCounter,
		// overallPets is not reset by OnNewDay or TryAgain.
		SummaryScreen.SetActive (true);
		DayCount.SetActive (false);
		txtOverallPets.text = Jim.Instance.overallPets.ToString();
		imgHealthBulb1.gameObject.SetActive(false);
		imgHealthBulb2.gameObject.SetActive(false);
		imgHealthBulb3.gameObject.SetActive(false);
		imgDash.gameObject.SetActive(false);
		imgPatience.gameObject.SetActive(false);
		txtPetCount.gameObject.SetActive(false);
		DialogMode = true;
	}
	
	public void OnCreditsScreen() {
		CreditsScreen.SetActive(true);
		SummaryScreen.SetActive(false);
	}
	
	public void OnCreditsScreen2() {
		CreditsScreen2.SetActive (true);
		CreditsScreen.SetActive (false);
	}
	
	public void OnDeathDirge() {
		// TimeOut opens the out-of-time panel and stops the music. The dirge starts after that
		// Stop, so it is heard. The header is then overwritten with YOU DIED, because TimeOut
		// itself never writes it.
		audio.Stop ();
		TimeOut ();
		audio.PlayOneShot(Jim.Instance.sfxDeathDirge);
		txtOutofTimeHeader.text = "YOU DIED";
	}
	
	public void TimeOut() {
		// Stops the music, opens the out-of-time panel, raises DialogMode, tells the room sound
		// script that Jim left, and hides the objective list and crossouts.
		audio.Stop ();
		OutofTimeScreen.SetActive (true);
		DialogMode = true;
		RoomTriggerSFX.Instance.inAbbey = false;
		imgObjectives.gameObject.SetActive(false);
		txtCrossout1.gameObject.SetActive(false);
		txtCrossout2.gameObject.SetActive(false);
		txtCrossout3.gameObject.SetActive(false);
		txtCrossout4.gameObject.SetActive(false);
		txtCrossout5.gameObject.SetActive(false);
	}
	
	public void TryAgain() {
		// OnEnterGameplay runs first and picks the health icons from the HpCur left by the failed
		// attempt. HpCur is then set to 3 and all three icons are forced on, so the HUD matches
		// the refilled health.
		OnEnterGameplay();
		DialogMode = false;
		OutofTimeScreen.SetActive (false);
		BedroomScreen.SetActive (false);
		audio.clip = musFirstDay;
		audio.Play ();
		teleJim.transform.position = new Vector3( roomExit.transform.position.x, roomExit.transform.position.y, roomExit.transform.position.z );
		RoomTriggerSFX.Instance.inAbbey = true;
		Jim.Instance.HpCur = 3f;
		imgHealthBulb1.gameObject.SetActive(true);
		imgHealthBulb2.gameObject.SetActive(true);
		imgHealthBulb3.gameObject.SetActive(true);
		Jim.Instance.iState = Jim.PlayStates.Alive;
		// Only days one and two restore their pets, the pet tally (back to 0) and patience here
		// (200 and 125). On other days the pets, tally and patience are kept as they were.
		if( dayCounter == 1f ){
			PetTalk1A.Instance.gameObject.SetActive(true);PetTalk1A.Instance.dialogCounter = 0f;
			PetTalk1B.Instance.gameObject.SetActive(true);PetTalk1B.Instance.dialogCounter = 0f;
			PetTalk1C.Instance.gameObject.SetActive(true);PetTalk1C.Instance.dialogCounter = 0f;
			PetTalk1D.Instance.gameObject.SetActive(true);PetTalk1D.Instance.dialogCounter = 0f;
			PetTalk1E.Instance.gameObject.SetActive(true);PetTalk1E.Instance.dialogCounter = 0f;
			Jim.Instance.petCounter = 0;
			txtPetCountCur.text = Jim.Instance.petCounter.ToString();
			Jim.Instance.patienceCur = 200f;
		}else if( dayCounter == 2f ){
			PetTalk2A.Instance.gameObject.SetActive(true);PetTalk2A.Instance.dialogCounter = 0f;
			PetTalk2B.Instance.gameObject.SetActive(true);PetTalk2B.Instance.dialogCounter = 0f;
			PetTalk2C.Instance.gameObject.SetActive(true);PetTalk2C.Instance.dialogCounter = 0f;
			PetTalk2D.Instance.gameObject.SetActive(true);PetTalk2D.Instance.dialogCounter = 0f;
			PetTalk2E.Instance.gameObject.SetActive(true);PetTalk2E.Instance.dialogCounter = 0f;
			Jim.Instance.petCounter = 0;
			txtPetCountCur.text = Jim.Instance.petCounter.ToString();
			Jim.Instance.patienceCur = 125f;
		}
	}
	
	public void ReloadApp() {
		// Loads the first scene in the build list. Its objects, this one included, are created
		// again, so every field returns to its scene value and the new Awake replaces Instance.
		Application.LoadLevel(0);
	}

	/// <summary>
	/// These are the values the iState field can hold.
	/// </summary>
	public enum GuiStates {
		Title,
		Gameplay,
		Pause,		
	}
	
}
