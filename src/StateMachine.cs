/*
 * A state machine that holds a current state, the last state it left, a queued next state and a
 * default. No state is entered at construction. The first Update enters the default state through
 * ChangeState, and later Updates tick whichever state is current.
 */
using UnityEngine;

// Using the State Pattern + Simple Template Pattern to define our States
public class StateMachine  {


    private IState currentState;
    private IState previousState;
    private IState nextState;

    public IState defaultState;

    public StateMachine(IState defaultingState)
    {
        currentState = null;
        previousState = null;
        nextState = null;

        defaultState = defaultingState;
    }

    // Update code is to get machine running, but we havent spacified a state yet.
    public void Update()
    {
        // On the first Update only Enter runs on the default state. Its Update first runs on the
        // following tick.
        if (currentState != null)
            currentState.Update();
        else
            GoToDefaultState();
    }

    public void SetNextState(IState s)
    {
        nextState = s;
    }

    public void ChangeState(IState s)
    {
        if (currentState != null)
        {
            currentState.Exit();
            // Going back later re-enters this same object, so its fields, such as timers, keep the
            // values they had when it left.
            previousState = currentState;
        }

        currentState = s;
        currentState.Enter();
    }

    public void GoToDefaultState()
    {
        ChangeState(defaultState);
    }

    public void GoToPreviousState()
    {
        if (previousState != null)
            ChangeState(previousState);
        else
            ChangeState(defaultState);
    }

    public void GoToNextState()
    {
        ChangeState(nextState);
    }

    public IState GetCurrentState()
    {
        return currentState;
    }

    public string GetStateString()
    {
        if (currentState == null)
            return string.Empty;

        return currentState.GetName();
    }
}
