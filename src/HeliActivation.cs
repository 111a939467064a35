using UnityEngine;

public class HeliActivation : MonoBehaviour {
	public GameObject target;
	public float ActivationDistance;
	bool chk;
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
		
			if(dist < ActivationDistance && chk == false)
			{
				gameObject.GetComponent<FlightSystem>().enabled = true;
				gameObject.GetComponent<FlightOnHit>().enabled = true;
				gameObject.GetComponent<AIController>().enabled = true;
				chk = true;
			}
		}
	}
}
