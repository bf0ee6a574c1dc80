using UnityEngine;

public class StateAttackMelee : IState {

	protected StateMachine fsm;
    protected Creature self;

    public GameObject target; // Target to attack
    public float AttackTimer = 3; // Attack timeout for prototype

    public StateAttackMelee(Creature myself, GameObject myTarget)
    {
        self = myself;
        fsm = self.fsm;
        target = myTarget;
    }

    public string GetName()
    {
        return "Attack_Melee";
    }

    public void Enter()
    {
    }

    public void Exit()
    {
    }

    public void Update()
    {
         //Placeholder Logic, melee attack ends in 3 seconds
        AttackTimer -= Time.deltaTime;
        // When the timer runs out the creature goes back to hunting the same target, and the new
        // StateHunt computes a fresh path on Enter.
        if (AttackTimer < 0)
            fsm.ChangeState(new StateHunt(self, target));

    }
}
