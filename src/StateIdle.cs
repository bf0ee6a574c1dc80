/*
 * An idle state that looks for the nearest object tagged Player on every tick. As soon as its
 * owner has line of sight to that object, it switches the owner's machine to hunting it. If no
 * Player exists, the tick does nothing.
 */
using UnityEngine;

public class StateIdle : IState {

	protected StateMachine fsm;
    protected Creature self;

    // Reserved. Stuff like wander timers, attack timers
    public float waitTime;

    // Constructor save motherclasses
    public StateIdle(Creature myself)
    {
        self = myself;
        // The default Idle state is built inside Creature.RunStart before fsm is assigned, so this
        // cached field can be null.
        fsm = self.fsm;
    }

    public string GetName()
    {
        return "Idle";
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
        GameObject player = FindClosestThreat();
        if (!player)
            return;

        if (self.CanSee(player))
        {
            Debug.Log(self);
            Debug.Log(player);
            Debug.Log(self.fsm);
            // The state goes through self.fsm because the cached fsm field may have been captured
            // before the machine existed.
            self.fsm.ChangeState(new StateHunt(self, player));
        }
    }

    GameObject FindClosestThreat()
    {
        // Squared distances give the same ranking as real distances without a square root. For
        // example, offsets (3,4,0) and (0,6,0) give 25 and 36, so the first object wins. On a tie
        // the earlier object is kept, and an empty array returns null.
        GameObject[] players = GameObject.FindGameObjectsWithTag("Player");
        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = self.transform.position;

        foreach (GameObject player in players)
        {
            Vector3 diff = player.transform.position - position;
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance)
            {
                closest = player;
                distance = curDistance;
            }
        }

        return closest;
    }
}
