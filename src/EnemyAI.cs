/*
 * Drives a NavMeshAgent enemy whose behaviour follows the day counter in ProtoGui. Each Update
 * freezes the agent during dialog. Otherwise it shows or hides the name label from trigger range,
 * toggles the vortex effect on day 5, counts down the chase cooldown, measures the distance to
 * Jim, maps the day counter to a PlayStates value, and dispatches to that day's update. Every day
 * patrols waypoints while Jim is beyond SlightRange. Days 3 and 4 chase Jim (day 3 only after
 * firstKill), and day 5 heads for Emerpoint. Collisions with Jim taunt or damage him by day, and
 * on day 5 an interacting Jim picks the enemy up.
 */
using UnityEngine;

public class EnemyAI : MonoBehaviour {

	public GameObject vfxVortex;
	public GameObject vfxBloodSplatter;
	public float patrolSpeed = 20f;
	public float approachSpeed = 25f;
	public float chaseSpeed = 30f;
	/// <summary>
	/// After a hit the counter is set to chaseCooldown seconds and then counted down in Update.
	/// Chasing and damage need it at or below zero.
	/// </summary>
	public float chaseCooldown = 5f;
	public float chaseCooldownCounter = 0f;
	/// <summary>
	/// Distance threshold that switches between patrolling and the day-specific pursuit.
	/// </summary>
	public float SlightRange = 50f;
	public GameObject goJim;

	public Animator anim;
	public bool Moving	= false;
	public bool chaseJim = false;

	public GameObject Waypoint1;
	public GameObject Waypoint2;
	public GameObject Waypoint3;
	public GameObject Waypoint4;
	public GameObject Emerpoint;
	public GameObject target;
	/// <summary>
	/// Selects the patrol waypoint for values 0 to 3. Any other value resets it to 0 and heads to
	/// Waypoint1.
	/// </summary>
	public int patrolCounter;
	public float dist;
	public GameObject gameName;
	/// <summary>
	/// Set by the trigger callbacks below and read every frame to toggle the gameName label.
	/// </summary>
	public bool inRange = false;
	public AudioClip sfxTaunt1;


	public enum PlayStates {Day1, Day2, Day3, Day4, Day5};
	public PlayStates uState;

	NavMeshAgent agent;

	// Use this for initialization
	void Start () {
		// Found by object name. goJim's position is read every frame, so a "Jim" object must exist
		// in the scene.
		goJim = GameObject.Find ("Jim");
		Emerpoint = GameObject.Find ("Emerpoint");
		agent = GetComponent <NavMeshAgent> ();
		anim = GetComponent<Animator>();
	



		// Only a starting value: Update overwrites it every frame from the day counter.
		uState = PlayStates.Day1;
	
}
	
	// Update is called once per frame
	void Update () {
		// Returning here also skips the cooldown countdown, so the cooldown pauses while dialog is
		// open.
		if(ProtoGui.Instance.DialogMode == true)
		{
			agent.Stop ();
			anim.SetBool("Moving", false);
			return;
		}
		agent.Resume ();
		if (inRange == true) {
						gameName.gameObject.SetActive (true);
				}

		if (inRange == false) {
						gameName.gameObject.SetActive (false);
				}


		if(ProtoGui.Instance.dayCounter == 5f)
		{
			vfxVortex.gameObject.SetActive(true);
		}
		else
		{
			vfxVortex.gameObject.SetActive(false);
		}
		// The counter can dip slightly below zero. That is fine because every check uses <= 0.
		if (chaseCooldownCounter > 0) {
			chaseCooldownCounter -= Time.deltaTime;
						}
		dist = Vector3.Distance(transform.position, goJim.transform.position);

		// These are exact float comparisons. A counter outside 1 to 5 leaves uState as it was on
		// the last frame.
		if (ProtoGui.Instance.dayCounter == 1f) {
			uState = PlayStates.Day1;
				}
		if (ProtoGui.Instance.dayCounter == 2f) {
						uState = PlayStates.Day2;
				}
		if (ProtoGui.Instance.dayCounter == 3f) {
						uState = PlayStates.Day3;
				}
		if (ProtoGui.Instance.dayCounter == 4f) {
						uState = PlayStates.Day4;
				}
		if (ProtoGui.Instance.dayCounter == 5f) {
						uState = PlayStates.Day5;
				}



		switch(uState)
		{
		case PlayStates.Day1:
			UpdateDay1();
			break;
		case PlayStates.Day2:
			UpdateDay2();
			break;
		case PlayStates.Day3:
			UpdateDay3();
			break;
		case PlayStates.Day4:
			UpdateDay4();
			break;
		case PlayStates.Day5:
			UpdateDay5();
			break;
		default:
			UpdateDay1();
			break;
		}
	}

	/// <summary>
	/// Only patrols. With Jim inside SlightRange nothing is set, so the agent keeps its last
	/// destination and speed.
	/// </summary>
	void UpdateDay1()
	{
		if(dist > SlightRange && ProtoGui.Instance.DialogMode == false)
		{
		switch(patrolCounter)
		{
		case 0:
			agent.SetDestination(Waypoint1.transform.position);
			anim.SetBool("Moving", true);
			agent.speed = patrolSpeed;
			break;
		case 1:
			agent.SetDestination(Waypoint2.transform.position);
			anim.SetBool("Moving", true);
			agent.speed = patrolSpeed;
			break;
		case 2:
			agent.SetDestination(Waypoint3.transform.position);
			anim.SetBool("Moving", true);
			agent.speed = patrolSpeed;
			break;
		case 3:
			agent.SetDestination(Waypoint4.transform.position);
			anim.SetBool("Moving", true);
			agent.speed = patrolSpeed;
			break;
			
		default :
			agent.SetDestination(Waypoint1.transform.position);
			anim.SetBool("Moving", true);
			agent.speed = patrolSpeed;
			patrolCounter = 0;
			break;
			
		}
		}
	}
	/// <summary>
	/// Same movement as day 1. Day 2 differs only in the collision taunt.
	/// </summary>
	void UpdateDay2()
	{
		if(dist > SlightRange && ProtoGui.Instance.DialogMode == false)
		{
			switch(patrolCounter)
			{
			case 0:
				agent.SetDestination(Waypoint1.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				break;
			case 1:
				agent.SetDestination(Waypoint2.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				break;
			case 2:
				agent.SetDestination(Waypoint3.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				break;
			case 3:
				agent.SetDestination(Waypoint4.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				break;
				
			default :
				agent.SetDestination(Waypoint1.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				patrolCounter = 0;
				break;
				
			}
		}



	}
	void UpdateDay3()
	{
		if(dist > SlightRange  && ProtoGui.Instance.DialogMode == false)
		{
			switch(patrolCounter)
			{
			case 0:
				agent.SetDestination(Waypoint1.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				break;
			case 1:
				agent.SetDestination(Waypoint2.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				break;
			case 2:
				agent.SetDestination(Waypoint3.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				break;
			case 3:
				agent.SetDestination(Waypoint4.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				break;
				
			default :
				agent.SetDestination(Waypoint1.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				patrolCounter = 0;
				break;
				
			}
		}
		// With SlightRange 50, a dist of 60 patrols, 40 chases at chaseSpeed, and exactly 50
		// matches neither branch. This chase also needs firstKill.
		if(dist <SlightRange && chaseCooldownCounter <=0 && ProtoGui.Instance.dayCounter <= 4f && ProtoGui.Instance.firstKill ==true)
		{

			agent.SetDestination(goJim.transform.position);
			agent.speed = chaseSpeed;

		}


	}
	void UpdateDay4()
	{
		if(dist > SlightRange  && ProtoGui.Instance.DialogMode == false)
		{
			switch(patrolCounter)
			{
			case 0:
				agent.SetDestination(Waypoint1.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				break;
			case 1:
				agent.SetDestination(Waypoint2.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				break;
			case 2:
				agent.SetDestination(Waypoint3.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				break;
			case 3:
				agent.SetDestination(Waypoint4.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				break;
				
			default :
				agent.SetDestination(Waypoint1.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				patrolCounter = 0;
				break;
				
			}



		}
		// Same chase as day 3, but without the firstKill condition.
		if(dist < SlightRange && chaseCooldownCounter <=0 && ProtoGui.Instance.dayCounter <= 4f)
		{
			
			agent.SetDestination(goJim.transform.position);
			agent.speed = chaseSpeed;
			
		}

	}
	void UpdateDay5()
	{
		if(dist > SlightRange && ProtoGui.Instance.DialogMode == false)
		{
			switch(patrolCounter)
			{
			case 0:
				agent.SetDestination(Waypoint1.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				break;
			case 1:
				agent.SetDestination(Waypoint2.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				break;
			case 2:
				agent.SetDestination(Waypoint3.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				break;
			case 3:
				agent.SetDestination(Waypoint4.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				break;
				
			default :
				agent.SetDestination(Waypoint1.transform.position);
				anim.SetBool("Moving", true);
				agent.speed = patrolSpeed;
				patrolCounter = 0;
				break;
				
			}
		}
		if(dist < SlightRange && chaseCooldownCounter <=0)
		{
			
			// On day 5 a nearby Jim sends the enemy to Emerpoint instead of toward him.
			agent.SetDestination(Emerpoint.transform.position);
			agent.speed = chaseSpeed;
			
		}

	}
	
	/// <summary>
	/// Taunts from day 3 on while the cooldown has expired. Entering or leaving range also toggles
	/// inRange.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag.Equals( "Jim" )&& chaseCooldownCounter <=0 && ProtoGui.Instance.dayCounter >= 3f) {
			
			
			audio.PlayOneShot( sfxTaunt1 );
			
		}

		if(col.gameObject.tag.Equals( "Jim" )) 
		{ 

			inRange = true;
		}
	}
	void OnTriggerExit( Collider other)
	{
		if(other.gameObject.tag.Equals("Jim") ) 
		{
			
			inRange = false;
		}
	}

	/// <summary>
	/// On day 2 contact only taunts. On days 3 and 4 it damages Jim once and restarts the cooldown,
	/// so with the default of 5 the next hit needs 5 seconds outside dialog.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag.Equals("Jim")&& chaseCooldownCounter <=0 && ProtoGui.Instance.dayCounter == 2f)
		{
			
			
			audio.PlayOneShot( sfxTaunt1 );
			
		}
		if(col.gameObject.tag.Equals("Jim") && chaseCooldownCounter <=0 &&  ProtoGui.Instance.dayCounter >=3 && ProtoGui.Instance.dayCounter <= 4f) 
		{ 

			Jim.Instance.OnTakeDamage1();
			chaseCooldownCounter = chaseCooldown;
		}
	}
	/// <summary>
	/// Uses Stay, so Jim only has to be interacting while touching. The blood effect spawns at the
	/// enemy's pose before the enemy deactivates, which ends its Update calls.
	/// </summary>
	void OnCollisionStay(Collision other)
	{
		if(other.gameObject.tag.Equals("Jim") && ProtoGui.Instance.dayCounter == 5f && Jim.Instance.isInteracting)
		{
			Jim.Instance.PickUpPet ();
			Instantiate (vfxBloodSplatter, transform.position, transform.rotation);
			this.gameObject.SetActive(false);

		}
	}











}
