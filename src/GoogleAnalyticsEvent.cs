/*
 * Logs achievement events through GA.LogEvent, one public method per mission. Each builds an event
 * with category "Achievement", its own action and label, and a value from 1 to 4, so GA must be
 * assigned before any of them runs.
 */
using UnityEngine;

public class GoogleAnalyticsEvent : MonoBehaviour
{
	public GoogleAnalyticsV3 GA;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void fun1()
	{
	GA.LogEvent(new EventHitBuilder()
		.SetEventCategory("Achievement")
		.SetEventAction("Unlocked2")
		.SetEventLabel("Mission1Completed")
		.SetEventValue(1));
	}
	public void fun2()
	{
		GA.LogEvent(new EventHitBuilder()
			.SetEventCategory("Achievement")
			.SetEventAction("Unlocked3")
			.SetEventLabel("Mission2Completed")
			.SetEventValue(2));
	}
	public void fun3()
	{
		GA.LogEvent(new EventHitBuilder()
			.SetEventCategory("Achievement")
			.SetEventAction("Unlocked4")
			.SetEventLabel("Mission3Completed")
			.SetEventValue(3));
	}
	public void fun4()
	{
		GA.LogEvent(new EventHitBuilder()
			.SetEventCategory("Achievement")
			.SetEventAction("Unlockedall")
			.SetEventLabel("Mission4Completed")
			.SetEventValue(4));
	}
	}
