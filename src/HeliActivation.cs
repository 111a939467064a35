/*
 * Enables the FlightSystem, FlightOnHit and AIController components once the "Player"-tagged
 * object first comes within ActivationDistance; the activated flag makes this a one-time switch.
 */
using UnityEngine;

public class HeliActivation : MonoBehaviour {
	public GameObject target;
	public float ActivationDistance;
	bool activated;
	// Use this for initialization
	void Start () 
	{
		target = GameObject.FindGameObjectWithTag("Player");
	}
	void LateUpdate()
	{
		if(target != null)
		{
			float dist = Vector3.Distance(transform.position, target.transform.position);
		
			if(dist < ActivationDistance && activated == false)
			{
				gameObject.GetComponent<FlightSystem>().enabled = true;
				gameObject.GetComponent<FlightOnHit>().enabled = true;
				gameObject.GetComponent<AIController>().enabled = true;
				activated = true;
			}
		}
	}
}
