using UnityEngine;

/// <summary>
/// Trigger that advances an enemy's patrol step when the enemy enters it.
/// </summary>
public class Waypoint : MonoBehaviour {

	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag.Equals ("Enemy")) {
			// Objects tagged Enemy must carry an EnemyAI component for this to work.
			EnemyAI counter = col.gameObject.GetComponent<EnemyAI>();
			counter.patrolCounter ++;
		}
	}
}
