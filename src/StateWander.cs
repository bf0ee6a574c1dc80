using UnityEngine;

public class StateWander : IState 
{
	protected StateMachine fsm;
    protected Creature self;
	
	// Reserved. Stuff like wander timers, attack timers
	public float waitTime;
	public float MaxWanderDistance = 50;
	
	// Constructor save motherclasses
    public StateWander(Creature myself)
    {
        self = myself;
        // This is cached here. Constructing this state before Creature.RunStart assigns fsm would
        // leave it null for good.
        fsm = self.fsm;
    }

    public string GetName()
    {
        return "Wander";
    }

    // Entering state.
    public void Enter()
    {

    }

    // Exiting state.
    public void Exit()
    {

    }

    // Let go of control and let creature do its thing.
    public void Update()
    {
    }
}
