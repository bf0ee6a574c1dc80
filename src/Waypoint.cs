/*
 * Advances the patrolCounter of each Enemy-tagged object entering this trigger.
 */
using UnityEngine;

public class Waypoint : MonoBehaviour {

	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag.Equals ("Enemy")) {
			EnemyAI enemy = col.gameObject.GetComponent<EnemyAI>();
			enemy.patrolCounter ++;
		}
	}
}
