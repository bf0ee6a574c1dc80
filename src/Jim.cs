/*
 * Drives the player character as a scene-wide singleton. Each frame, Update reads the interact and
 * pause keys, refreshes the patience and dash gauges on ProtoGui, and passes control to one of
 * three per-state methods chosen by iState. The alive and dying paths share nearly the same
 * walking, dashing and patience logic, while the dead path only counts down deathTimer before
 * calling OnDeathDirge. Damage, pet pickups and dialog state come in from other scripts through
 * Instance, and most per-frame work stops while ProtoGui reports DialogMode.
 */
using UnityEngine;

public class Jim : MonoBehaviour 
{
	public enum PlayStates
	{
		Alive,
		Dying,
		Dead,
	};

	public AudioClip sfxStep;
	public AudioClip sfxPickup;
	public AudioClip sfxSlide;
	public AudioClip sfxPause;
	public AudioClip sfxDrum;
	public AudioClip sfxStab;
	public AudioClip sfxGotHit;
	public AudioClip sfxDeathDirge;
	public AudioClip sfxMiss;
	public AudioClip sfxOMG;

	public Animator anim;
	private AudioSource audio;

	/// <summary>
	/// Set once the OMG clip has played, so that clip plays a single time.
	/// </summary>
	public bool saidOMG = false;
	public GameObject vfxInteract;

	public bool canInteract;
	/// <summary>
	/// Distance moved per frame at full input on one axis; a dash swaps in dashSpeed until
	/// dashDuration runs out.
	/// </summary>
	public float speed = 0.35f;
	private float walkSpeed;
	public bool isSliding; 
	public bool isInteracting;
	/// <summary>
	/// Seconds left before another dash is allowed; the dash gauge shows it as a fraction of
	/// dashCooldown.
	/// </summary>
	public float dashCooldownCounter = 0.0f;
	public float dashCooldown = 1.5f;
	public float dashDuration;
	public float dashSpeed = 2.1f;
	public float dashTime = 0.2f;
	/// <summary>
	/// Patience left in seconds, because it drains by Time.deltaTime; Start fills it to
	/// patienceMax, which is 200 by default.
	/// </summary>
	public float patienceCur = 0f;
	public float patienceMax = 200f;
	private static Jim instance;
	public PlayStates iState;
	/// <summary>
	/// Health; Start sets it to HpMax, and the three health bulbs on ProtoGui reflect the values 2,
	/// 1 and 0.
	/// </summary>
	public float HpCur = 0f;
	public float HpMax = 3f;
	public float deathTimer = 3f;
	/// <summary>
	/// Counts down only after ProtoGui.firstKill is set; once it reaches zero, the OMG clip plays.
	/// </summary>
	public float omgTimer = 2.0f;

	/// <summary>
	/// Both counters rise by one in PickUpPet; only petCounter is compared against the 5 and 12 pet
	/// goals.
	/// </summary>
	public int petCounter = 0;
	public int overallPets = 0;

	public static Jim Instance
	{
		get {return instance;}
	}

	void Awake()
	{
		// Setting Instance in Awake lets other scripts reach this object from their own Start
		// onward.
		instance = this;
		isSliding = false;
		isInteracting = false;
		canInteract = false;
		saidOMG = false;
	}

	// Use this for initialization
	void Start ()
	{
		HpCur = HpMax;
		iState = PlayStates.Alive;

		anim = GetComponent<Animator>();
		audio = GetComponent<AudioSource>();

		patienceCur = patienceMax;
		// Keeps the inspector value of speed so that the end of a dash can restore it.
		walkSpeed = speed;
	}

	/// <summary>
	/// Ignored once the player has left Alive. Lowers HpCur by Damage and switches to Dying at zero
	/// or below; for example, 3 minus 3 gives 0 and moves to Dying.
	/// </summary>
	public void TakeDamage(float Damage)
	{
		if (iState != PlayStates.Alive)
		{
			return;
		}

		HpCur -= Damage;
		
		if (HpCur <= 0)
		{
			iState = PlayStates.Dying;
		}
		else
		{
			iState = PlayStates.Alive;
		}
	}

	public void PlayStepsfx()
	{
		if (ProtoGui.Instance.DialogMode == true)
		{
			return;
		}
			audio.PlayOneShot (sfxStep);
	}

	// Update is called once per frame
	void Update () 
	{
		// isInteracting is true only on the frame X or E is released, and it is refreshed before
		// the dialog check so collision scripts can still read it while a dialog is open.
		if (Input.GetKeyUp (KeyCode.X))
		{
			isInteracting = true;			
		}
		else if (Input.GetKeyUp (KeyCode.E))
		{
			isInteracting = true;			
		}
		else
		{
			isInteracting = false;
		}

		if (ProtoGui.Instance.DialogMode == true)
		{
			anim.SetFloat("Speed", 0.0f);
			return;
		}

		// Gauges are fractions, so 100 of 200 patience fills half. The dash gauge reads 1 right
		// after a dash and falls toward 0 over dashCooldown seconds.
		ProtoGui.Instance.imgPatience.fillAmount = (patienceCur/patienceMax);
		ProtoGui.Instance.imgDash.fillAmount = (dashCooldownCounter/dashCooldown);

		// GetKey is true on every held frame, so holding Escape or P repeats the sound and the
		// pause call each frame.
		if (Input.GetKey(KeyCode.Escape))
		{
			audio.PlayOneShot(sfxPause);
			ProtoGui.Instance.OnEnterPauseScreen();
		}
		if (Input.GetKey(KeyCode.P))
		{
			audio.PlayOneShot(sfxPause);
			ProtoGui.Instance.OnEnterPauseScreen();
		}

		if (ProtoGui.Instance.firstKill == true)
		{
			omgTimer -= Time.deltaTime;
		}
		if (omgTimer <=0 && saidOMG == false)
		{
			audio.PlayOneShot(sfxOMG);
			saidOMG = true;
		}

		// Any drop of HpCur to zero or below, including those from the OnTakeDamage methods, which
		// never touch iState, switches to Dead here before the dispatch.
		if (HpCur <= 0)
		{
			iState = PlayStates.Dead;
		}

		switch (iState)
		{
		case PlayStates.Alive:
			UpdateAlive ();		
			break;
		case PlayStates.Dying:
			UpdateDying ();		
			
			break;
		case PlayStates.Dead:
			UpdateDead ();		
			break;
		
		default:
			UpdateAlive();
			break;
		}
	}

	void UpdateAlive()
	{
		if (ProtoGui.Instance.DialogMode == true)
			return;

		anim.SetFloat("Health", HpCur);

		// Patience drains only while the day's goal is unmet: fewer than 5 pets on days up to 4,
		// or fewer than 12 on day 5.
		if (petCounter <= 4 && ProtoGui.Instance.dayCounter <= 4)
		{
			patienceCur -= Time.deltaTime;
		}
		if (petCounter <= 11 && ProtoGui.Instance.dayCounter == 5)
		{
			patienceCur -= Time.deltaTime;
		}

		// On days up to 4, an empty patience gauge plays the drum and calls TimeOut on every frame
		// it stays at or below zero.
		if (patienceCur <= 0 && ProtoGui.Instance.dayCounter <= 4)
		{
			audio.PlayOneShot (sfxDrum);
			ProtoGui.Instance.TimeOut();
			ProtoGui.Instance.txtOutofTimeHeader.text = "YOU RAN OUT OF TIME";
		}

		float x = Input.GetAxis("Horizontal");
		float z = Input.GetAxis ("Vertical");

		// Animator speed is the mean of both axes: full input on one axis gives 0.5, and a full
		// diagonal gives 1.
		float totalInput = (Mathf.Abs(x) + Mathf.Abs (z)) / 2f;
		anim.SetFloat("Speed", totalInput);

		Vector3 move = new Vector3(0, 0, 0);

		// A single axis moves speed along that axis; for example, x = 1 with speed 0.35 moves
		// 0.35. Two axes go through compose, and no input leaves move at zero.
		if (z == 0 && x != 0)
		{
			move.x = x * speed;
		}
		else if (z != 0 && x == 0)
		{
			move.z = z * speed;
		}
		else if (z != 0 && x != 0)
		{
			move = compose(x, z);
		}
		transform.LookAt (transform.position + move);
		transform.position += move;

		// Timers tick down before the key check, so a dash started this frame keeps its full
		// dashTime and cooldown.
		if (dashCooldownCounter > 0)
		{
			dashCooldownCounter -= Time.deltaTime;
		}
		
		if (dashDuration > 0)
		{
			dashDuration -= Time.deltaTime;
		}
		
		// Z, Space and either Shift start the same dash. The new speed applies from the next
		// frame's move, since this frame's step is already taken. The cooldown set here sends the
		// next frame to the else branch, which clears Slide.
		if (Input.GetKey (KeyCode.Z) && dashCooldownCounter <= 0)
		{
			speed = dashSpeed;
			dashCooldownCounter = dashCooldown;
			dashDuration = dashTime;
			anim.SetBool("Slide", true);
			audio.clip = sfxSlide;
			audio.Play ();
			isSliding = true;
		}
		else if (Input.GetKey (KeyCode.Space) && dashCooldownCounter <= 0)
		{
			speed = dashSpeed;
			dashCooldownCounter = dashCooldown;
			dashDuration = dashTime;
			anim.SetBool("Slide", true);
			audio.clip = sfxSlide;
			audio.Play ();
			isSliding = true;
		}
		else if (Input.GetKey (KeyCode.LeftShift) && dashCooldownCounter <= 0)
		{
			speed = dashSpeed;
			dashCooldownCounter = dashCooldown;
			dashDuration = dashTime;
			anim.SetBool("Slide", true);
			audio.clip = sfxSlide;
			audio.Play ();
			isSliding = true;
		}
		else if (Input.GetKey (KeyCode.RightShift) && dashCooldownCounter <= 0)
		{
			speed = dashSpeed;
			dashCooldownCounter = dashCooldown;
			dashDuration = dashTime;
			anim.SetBool("Slide", true);
			audio.clip = sfxSlide;
			audio.Play ();
			isSliding = true;
		}
		else
		{
			anim.SetBool("Slide", false);
		}

		// Restores the walking speed that the speed field held at Start.
		if (dashDuration <= 0)
		{
			speed = walkSpeed;
			isSliding = false;
		}
	}

	/// <summary>
	/// Same per-frame steps as UpdateAlive, except that an empty patience gauge plays the drum and
	/// calls TimeOut on any day and sets no header text.
	/// </summary>
	void UpdateDying()
	{
		if (ProtoGui.Instance.DialogMode == true)
			return;

		anim.SetFloat("Health", HpCur);

		if (petCounter <= 4 && ProtoGui.Instance.dayCounter <= 4)
		{
			patienceCur -= Time.deltaTime;
		}
		if (petCounter <= 11 && ProtoGui.Instance.dayCounter == 5)
		{
			patienceCur -= Time.deltaTime;
		}
		
		if (patienceCur <= 0)
		{
			audio.PlayOneShot (sfxDrum);
			ProtoGui.Instance.TimeOut();
		}

		float x = Input.GetAxis("Horizontal");
		float z = Input.GetAxis ("Vertical");
		
		float totalInput = (Mathf.Abs(x) + Mathf.Abs (z)) / 2f;
		anim.SetFloat("Speed", totalInput);
		
		Vector3 move = new Vector3(0, 0, 0);
		
		if (z == 0 && x != 0)
		{
			move.x = x * speed;
		}
		else if (z != 0 && x == 0)
		{
			move.z = z * speed;
		}
		else if (z != 0 && x != 0)
		{
			move = compose(x, z);
		}
		transform.LookAt (transform.position + move);
		transform.position += move;
		
		if (dashCooldownCounter > 0)
		{
			dashCooldownCounter -= Time.deltaTime;
		}
		
		if (dashDuration > 0)
		{
			dashDuration -= Time.deltaTime;
		}
		
		if (Input.GetKey (KeyCode.Z) && dashCooldownCounter <= 0)
		{
			speed = dashSpeed;
			dashCooldownCounter = dashCooldown;
			dashDuration = dashTime;
			anim.SetBool("Slide", true);
			audio.clip = sfxSlide;
			audio.Play ();
			isSliding = true;
		}
		else if (Input.GetKey (KeyCode.Space) && dashCooldownCounter <= 0)
		{
			speed = dashSpeed;
			dashCooldownCounter = dashCooldown;
			dashDuration = dashTime;
			anim.SetBool("Slide", true);
			audio.clip = sfxSlide;
			audio.Play ();
			isSliding = true;
		}
		else if (Input.GetKey (KeyCode.LeftShift) && dashCooldownCounter <= 0)
		{
			speed = dashSpeed;
			dashCooldownCounter = dashCooldown;
			dashDuration = dashTime;
			anim.SetBool("Slide", true);
			audio.clip = sfxSlide;
			audio.Play ();
			isSliding = true;
		}
		else if (Input.GetKey (KeyCode.RightShift) && dashCooldownCounter <= 0)
		{
			speed = dashSpeed;
			dashCooldownCounter = dashCooldown;
			dashDuration = dashTime;
			anim.SetBool("Slide", true);
			audio.clip = sfxSlide;
			audio.Play ();
			isSliding = true;
		}
		else
		{
			anim.SetBool("Slide", false);
		}
		
		if (dashDuration <= 0)
		{
			speed = walkSpeed;
			isSliding = false;
		}
	}

	/// <summary>
	/// Takes no input or movement. Once deathTimer runs out (3 seconds by default), OnDeathDirge is
	/// called on every following frame.
	/// </summary>
	void UpdateDead()
	{
		if (ProtoGui.Instance.DialogMode == true)
			return;

		anim.SetFloat("Health", HpCur);

		deathTimer -= Time.deltaTime;

		if (deathTimer <= 0.0f)
		{
			ProtoGui.Instance.OnDeathDirge();
		}
	}

	/// <summary>
	/// With speed 0.35, each axis gets about 0.247 at full input.
	/// </summary>
	public Vector3 compose(float x, float z)
	{	
		// Each axis takes speed/√2, so full input on both axes moves speed in total, as far as a
		// step along one axis.
		return new Vector3(x * Mathf.Sqrt(speed * speed / 2), 0, z * Mathf.Sqrt(speed * speed / 2));
	}

	/// <summary>
	/// A hit during a dash plays the miss sound; otherwise it costs one health through
	/// OnTakeDamage1.
	/// </summary>
	public void OnSlideCheck()
	{
		if (isSliding == true)
		{
			audio.PlayOneShot(sfxMiss);
		}
		if (isSliding == false)
		{
			OnTakeDamage1();
		}
	}

	/// <summary>
	/// Removes one health unless sliding and shows one bulb per remaining point (2 shows bulbs 1
	/// and 2), hiding all of them at 0 or any other value. It then plays the hit sound and spawns
	/// the spark.
	/// </summary>
	public void OnTakeDamage1()
	{
		if (isSliding == true)
			return;

		HpCur--;

		if (HpCur == 2)
		{
			ProtoGui.Instance.imgHealthBulb1.gameObject.SetActive(true);
			ProtoGui.Instance.imgHealthBulb2.gameObject.SetActive(true);
			ProtoGui.Instance.imgHealthBulb3.gameObject.SetActive(false);
		}
		else if (HpCur == 1)
		{
			ProtoGui.Instance.imgHealthBulb1.gameObject.SetActive(true);
			ProtoGui.Instance.imgHealthBulb2.gameObject.SetActive(false);
			ProtoGui.Instance.imgHealthBulb3.gameObject.SetActive(false);
		}
		else if (HpCur == 0)
		{
			ProtoGui.Instance.imgHealthBulb1.gameObject.SetActive(false);
			ProtoGui.Instance.imgHealthBulb2.gameObject.SetActive(false);
			ProtoGui.Instance.imgHealthBulb3.gameObject.SetActive(false);
		}
		else 
		{
			ProtoGui.Instance.imgHealthBulb1.gameObject.SetActive(false);
			ProtoGui.Instance.imgHealthBulb2.gameObject.SetActive(false);
			ProtoGui.Instance.imgHealthBulb3.gameObject.SetActive(false);
		}
		audio.PlayOneShot (sfxGotHit);
		HitSparkMaker.Instance.GotHit ();
	}

	/// <summary>
	/// Takes 2 health without updating the bulbs or checking for a slide.
	/// </summary>
	public void OnTakeDamage10()
	{
		HpCur -= 2;
	}

	/// <summary>
	/// Takes 3 health without updating the bulbs or checking for a slide.
	/// </summary>
	public void OnTakeDamage15()
	{
		HpCur -= 3;
	}

	/// <summary>
	/// Picks a sound per pickup. The drum plays at 12 pets on any day, or at 5 pets on days up to
	/// 4. Otherwise a stab plays from day 3 on, and the plain pickup sound plays before that. The
	/// first pickup on day 3 sets firstKill, which starts omgTimer.
	/// </summary>
	public void PickUpPet()
	{
		petCounter++;
		overallPets++;
		ProtoGui.Instance.txtPetCountCur.text = petCounter.ToString();
		if (petCounter == 12)
		{
			audio.PlayOneShot (sfxDrum);
		}
		else if (petCounter == 5 && ProtoGui.Instance.dayCounter <= 4)
		{
			audio.PlayOneShot (sfxDrum);
		}
		else if (ProtoGui.Instance.dayCounter >= 3)
		{
			audio.PlayOneShot (sfxStab);
		}
		else
		{
			audio.PlayOneShot (sfxPickup);
		}
		if (ProtoGui.Instance.dayCounter == 3 && ProtoGui.Instance.firstKill == false)
		{
			ProtoGui.Instance.firstKill = true;
		}
	}

	public void OnMute()
	{
		// Silences every sound through the global listener volume.
		AudioListener.volume = 0;
	}
	
}
