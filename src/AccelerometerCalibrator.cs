using UnityEngine;

public class AccelerometerCalibrator
{
	static Vector3 level;

	// Takes the device's present tilt as level.
	public static void Calliberate()
	{
		level = Input.acceleration;
	}

	public static Vector3 CalliberatedInput
	{
		get { return Input.acceleration - level; }
	}
}
