using UnityEngine;

public class ForwardMover : MonoBehaviour {

	
	
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Moves 10 units per second along local forward, regardless of frame rate.
		transform.Translate (Vector3.forward * Time.deltaTime * 10);
	}
}
