using UnityEngine;
using System.Collections.Generic; // Needed for the list

public class StateHunt : IState
{
    protected StateMachine fsm;
    protected Creature self;

    protected float SecondsTargetNotSeen;
    public List<PathNode> solvedPath = new List<PathNode>();
    protected GameObject target;
    private bool bUsePathfinding = true;

    protected int PathIndex = 1; // Get an int for path node to choose
    protected float MeleeRange = 2;

    public List<PathNode> sources; // All sources
    private int startIndex, endIndex, lastEndIndex, lastStartIndex;
    private bool reset;
    /// <summary>
    /// This is an index into solvedPath. It is reset to 0 on every replan and never goes past the
    /// last index.
    /// </summary>
    private int CurrentNodeGoal = 0; // start at 0, move towards yes
    float fLookAround = 0;
    
	

    public StateHunt(Creature myself, GameObject myTarget)
    {
        self = myself;
        fsm = self.fsm;
        target = myTarget;
    }

    public string GetName()
    {
        return "Hunting";
    }

	public void Enter() 
	{
        // The path is computed on entry. After that, a disabled next node, or a look-around that
        // sees the target only from the path's last node while another node is nearer the target,
        // triggers a recompute.
        DeterminePath(target);
	}
	public void Exit() 
	{
		// Do nothing.
	}
	public void Update()
	{
        fLookAround -= Time.deltaTime;
        // The timer starts at zero, so the first Update checks sight immediately. Later checks
        // come every 1 to 3 seconds.
        if (fLookAround <= 0)
            LookAround();
        // LookAround may have left this state for Idle; the hunt then takes no further step.
        if (fsm.GetCurrentState() != this)
            return;

        float distance = Vector3.Distance(self.transform.position, target.transform.position);
        // Within 2.5 units the creature switches to melee without any sight check. This is the
        // same radius used for arriving at a node.
        if (distance > 2.5f)
        {
            // Begin moving to player
            if (bUsePathfinding)
                UpdatePathfind();
            else
            {
                Debug.DrawLine(self.transform.position, target.transform.position);
                self.MoveTo(target.transform.position);
            }

        }
        else
            fsm.ChangeState(new StateAttackMelee(self, target));
    }
    protected void LookAround()
    {
        // Determine if we can target our target directly
        if (!self.CanSee(target))
        {
            // Make sure we can see our final position,  if we can, recalculate path
            if (self.CanSee(target, solvedPath[solvedPath.Count - 1].Position))
            {
                if (sources[AStarHelper.Closest(sources, target.transform.position)] != solvedPath[solvedPath.Count - 1])
                    DeterminePath(target);
                Debug.Log("Solved Path: ");
                for (int i = 0; i < solvedPath.Count; i++)
                    Debug.Log(solvedPath[i].Position);

                bUsePathfinding = true;
            }
            // We cannot see our target, go back to idle
            else
            {
                Debug.Log("Switch to Idle");
                // ChangeState exits this state; the rest of LookAround still runs on it this frame,
                // but Update stops right after.
                fsm.ChangeState(new StateIdle(self));
            }
        }// Else we see the target directly and move straight at it
        else
            bUsePathfinding = false;

        // 1 + [0 to 2]
        fLookAround = 1 + (Random.value * 2);  // Changed to every couple of seconds
    }

	private void DeterminePath(GameObject  goDestination)
    {
        sources = PathNode.LinkGrid(); // Generates our pathing
        // Determine our closest nodes 
        int start = AStarHelper.Closest(sources, self.transform.position);
        int end = AStarHelper.Closest(sources, target.transform.position);

        // Our destination is based on which source we found
        solvedPath = AStarHelper.Calculate(sources[start], sources[end]);

        // Reset our pathing
        CurrentNodeGoal = 0;

        Debug.DrawLine(self.transform.position, sources[0].Position);
    }

    private void UpdatePathfind()
    {
        #region Check if our next node is free
        // If the node being walked to is disabled, replan and recheck sight, then skip movement
        // for this frame.
        if (!solvedPath[CurrentNodeGoal].enabled)
        {
            // Recalculate new path
            DeterminePath(target);

            // Recalculate our next path movement
            LookAround();

            // Nop further execution
            return;
        }
        #endregion

        // Set our current node to move towards
        self.MoveTo(solvedPath[CurrentNodeGoal].Position);

        Debug.DrawLine(self.transform.position, solvedPath[CurrentNodeGoal].Position);

        // Evaluate if we arrived - We arrived if we are less than minimum distance from our current node (Goal)
        float distanceFromCurrentGoal = Vector3.Distance(self.transform.position, solvedPath[CurrentNodeGoal].Position);
        if (distanceFromCurrentGoal < (2.5f))
        {
            #region Check if we've arrived at our destination
            // At the last node pathfinding switches off, so Update moves straight at the target
            // from then on.
            if ((solvedPath.Count - 1) <= CurrentNodeGoal)
            {
                // We've arrived at our destination
                // Disable pathfinding and let our enemies take over again
                bUsePathfinding = false;
                return;
            }
            #endregion

            // Update our current destination
            // Move towards the next path
            CurrentNodeGoal++;
        }
    }

    public bool IsWithinMeleeRange()
    {
        if (Vector3.Distance(self.transform.position, target.transform.position) 
           < MeleeRange)
            return true;

        return false;
    }
}
