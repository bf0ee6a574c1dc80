using UnityEngine;
public class StateFlee : IState {
	
	protected StateMachine fsm;
    protected Creature self;

    public Creature fleeTarget; // Target to flee from
    public float FleeTime; // Flee timeout for prototype
    public float FleeDistance; // Flee until this distance away from target

    public StateFlee(Creature myself, Creature myTarget)
    {
        self = myself;
        // fsm is cached at construction. Build this state only after the creature's state machine
        // exists, or fsm stays null.
        fsm = self.fsm;
        fleeTarget = myTarget;
    }

    public string GetName()
    {
        return "Flee";
    }

    public void Enter()
    {
      
    }

    public void Exit()
    {
      
    }

    public void Update()
    {
    }
}
