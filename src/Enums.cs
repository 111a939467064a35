/*
 * Declares two enums; unset values default to NavMode.Third and TargetBehavior.Static.
 */
using UnityEngine;

public enum NavMode {
	Third,
	Cockpit,
	None
}

public enum TargetBehavior {
	Static,
	Moving,
    Flying
}
