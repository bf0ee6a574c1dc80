/*
 * A ranged-attack state with a Creature target. GetName reports "Attack_Ranged" to the creature's
 * display, while Enter, Exit and Update change nothing.
 */
using UnityEngine;

public class StateAttackRanged : IState {

	 protected StateMachine fsm;
    protected Creature self;

    public Creature target; // Target to attack
    public float AttackTimer = 3; // Attack timeout for prototype

    public StateAttackRanged(Creature myself, Creature myTarget)
    {
        self = myself;
        fsm = self.fsm;
        target = myTarget;
    }

    public string GetName()
    {
        return "Attack_Ranged";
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
