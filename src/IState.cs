/// <summary>
/// Contract for a state with enter, exit, per-frame update and name.
/// </summary>
public interface IState {
	void Enter();
	void Exit();
	void Update();
	string GetName();
}
