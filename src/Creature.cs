/*
 * A creature that builds its AI state machine in Start, with an Idle state as the default, and
 * ticks it on every Update. Each tick copies the current state's name into CurrentAiState so it
 * shows in the Inspector. The states call back into the creature for line-of-sight checks,
 * movement and damage.
 */
using UnityEngine;


public class Creature : MonoBehaviour {

    public StateMachine fsm;    // State machine driving the creature's AI
    public GameObject target;   // Current target
    public string CurrentAiState;

    public float Speed = 0.03f;
    public float Hp = 100f;
    public float HpMax = 100f;
    public float VisionDistance = 200;


    /// <summary>
    /// The fraction of health left. For example, Hp 25 with HpMax 100 gives 0.25.
    /// </summary>
    public float HpPer
    {
        get
        {
            return (Hp / HpMax);
        }
    }
	private void Start ()
    {
        RunStart();
	}
	
	private void Update ()
    {
        RunUpdate();
	}


    protected virtual void RunStart()
    {
        fsm = new StateMachine(new StateIdle(this));
    }

    protected virtual void RunUpdate()
    {
        // Stops the update when no machine exists, for example when a subclass overrides RunStart
        // without creating one.
        if (fsm == null) return;

        CurrentAiState = fsm.GetStateString();
        fsm.Update();
    }

    public bool CanSee(GameObject myTarget, Vector3 myLookPoint)
    {
        float distance = Vector3.Distance(myLookPoint, myTarget.transform.position);
        if (distance > VisionDistance)
            return false;

        Vector3 direction = Vector3.Normalize(myTarget.transform.position - myLookPoint);
        // Any hit before the cut-off point means the target is hidden, so no hit means it is
        // visible.
        return !Physics.Raycast(myLookPoint, direction, distance - 2f); // Stop the vision check slightly short of our target

        
    }

    // Declared overloaded function
    public bool CanSee(GameObject myTarget)
    {
        return CanSee(myTarget, transform.position);
    }



    public virtual void TakeDamage(float damage)
    {
        Hp -= damage;
        // The check is strictly below zero, so damage that leaves exactly 0 Hp does not kill.
        if (Hp < 0)
            Die();
    }

    protected virtual void Die()
    {
        print(name + " has died.");
        Destroy(gameObject);
    }

    public void MoveTo(Vector3 vTarget)
    {
        Vector3 vCurrent = transform.position;
        transform.LookAt(vTarget);
        vCurrent = vTarget - vCurrent;
        vCurrent = vCurrent.normalized;

        // Speed is a distance per call and is not scaled by frame time. At 0.03 and 60 calls a
        // second, the creature covers 1.8 units a second.
        vCurrent *= Speed;  // Alter this to get faster speed

        transform.position += vCurrent;
    }

}
