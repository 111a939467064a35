using UnityEngine;

public class velocityMinimizer : MonoBehaviour {

	
	
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		GetComponent< Rigidbody >().velocity = GetComponent< Rigidbody >().velocity.normalized;
	}

    private void off()
    {
        GetComponent<Rigidbody>().isKinematic = true;
        // Invoke finds "on" by its name string, so renaming that method silently stops the physics
        // from being restored.
        Invoke("on", 0.3f);
    }

    private void on()
    {
        GetComponent<Rigidbody>().isKinematic = false;
    }
}
