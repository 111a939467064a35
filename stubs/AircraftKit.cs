// Stand-in for the aircraft kit's components that the scripts reach: the enemy's flight, hit and AI
// components that HeliActivation turns on, and DamageManager's HP that HealthController reads.
using UnityEngine;

public class FlightSystem : MonoBehaviour
{
}

public class FlightOnHit : MonoBehaviour
{
}

public class AIController : MonoBehaviour
{
}

public class DamageManager : MonoBehaviour
{
	public int HP;
}
