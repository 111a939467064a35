/*
 * Declares four states; Idle comes first, so an uninitialized AIState value is Idle.
 */
using UnityEngine;

public enum AIState {
	Idle,
	Patrol,
	Attacking,
	TurnPosition
}
