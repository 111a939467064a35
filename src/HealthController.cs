/*
 * Drives a ten-image health bar and a cash label for the player helicopter. Start takes the
 * DamageManager HP of the "Player"-tagged object as full health and schedules
 * AccelerometerCalibrator.Calliberate. Each Update shows the saved cash and blanks images from I10
 * downward as HP falls as a share of that value. Images are only ever set to Empty, so the bar
 * never refills.
 */
using UnityEngine;
using UnityEngine.UI;
public class HealthController : MonoBehaviour
{

	public Image I1,I2,I3,I4,I5,I6,I7,I8,I9,I10;
	public Sprite Empty;
	GameObject Heli;
	float TotalHealth;
	public Text dollars;
	public GameObject CalliberateButton;
	// Use this for initialization
	void Awake()
	{
		
		
		
	}
	void Start()
	{
		// A "manualcalib" of 1 hides the button and runs Calliberate at once and again after 0.4
		// s; every path also runs it after 1 s.
		if (PlayerPrefs.GetInt("manualcalib") == 1)
		{
			CalliberateButton.SetActive(false);
			Calliberate();
			Invoke("Calliberate", 0.4f);
		}
		Heli = GameObject.FindGameObjectWithTag("Player");
		// HP is read once here, so the bar is relative to the helicopter's health at scene start.
		TotalHealth = Heli.GetComponent<DamageManager>().HP;
		Invoke("Calliberate", 1);


	}

	public void Calliberate()
	{
		AccelerometerCalibrator.Calliberate();
	}
	public void back()
	{
		Application.LoadLevel("mainmenu");
	}
	// Update is called once per frame
	void Update ()
	{
		dollars.text = PlayerPrefs.GetInt("cash",0).ToString();

		// Once the helicopter object is destroyed this test fails and the else branch blanks all
		// ten images.
		if (Heli)
		{
			// Example: HP 45 of a starting 100 gives ehp 45 and the 40–50 branch, which blanks I10
			// to I5 and leaves four images. A value of 96 or more, or below 2, matches no branch
			// and changes nothing.
			float ehp = (Heli.GetComponent<DamageManager>().HP  / TotalHealth) * 100;

			if (ehp >= 90  && ehp < 96 )
			{
				I10.sprite = Empty;
			}
			else if (ehp >= 80 && ehp < 90 )
			{
				I10.sprite = Empty;
				I9.sprite = Empty;
				
			}
			else if (ehp >= 70 && ehp < 80 )
			{
				I10.sprite = Empty;
				I9.sprite = Empty;
				I8.sprite = Empty;
			
			}
			else if (ehp >= 60 && ehp < 70 )
			{
				I10.sprite = Empty;
				I9.sprite = Empty;
				I8.sprite = Empty;
				I7.sprite = Empty;
			}
			else if (ehp >= 50 && ehp < 60 )
			{


				I10.sprite = Empty;
				I9.sprite = Empty;
				I8.sprite = Empty;
				I7.sprite = Empty;
				I6.sprite = Empty;
			}
			else if (ehp >= 40 && ehp < 50 )
			{
				I10.sprite = Empty;
				I9.sprite = Empty;
				I8.sprite = Empty;
				I7.sprite = Empty;
				I6.sprite = Empty;
				I5.sprite = Empty;
			}
			else if (ehp >= 30 && ehp < 40)
			{
				I10.sprite = Empty;
				I9.sprite = Empty;
				I8.sprite = Empty;
				I7.sprite = Empty;
				I6.sprite = Empty;
				I5.sprite = Empty;
				I4.sprite = Empty;
			}
			else if (ehp >= 20 && ehp < 30 )
			{
				I10.sprite = Empty;
				I9.sprite = Empty;
				I8.sprite = Empty;
				I7.sprite = Empty;
				I6.sprite = Empty;
				I5.sprite = Empty;
				I4.sprite = Empty;
				I3.sprite = Empty;
			}
			else if (ehp >= 10 && ehp < 20 )
			{
				I10.sprite = Empty;
				I9.sprite = Empty;
				I8.sprite = Empty;
				I7.sprite = Empty;
				I6.sprite = Empty;
				I5.sprite = Empty;
				I4.sprite = Empty;
				I3.sprite = Empty;
				I2.sprite = Empty;
			
			}
			else if (ehp >= 2 && ehp < 10 )
			{

				I10.sprite = Empty;
				I9.sprite = Empty;
				I8.sprite = Empty;
				I7.sprite = Empty;
				I6.sprite = Empty;
				I5.sprite = Empty;
				I4.sprite = Empty;
				I3.sprite = Empty;
				I2.sprite = Empty;
				I1.sprite = Empty;
			}
		
		}
		else
		{
			I10.sprite = Empty;
			I9.sprite = Empty;
			I8.sprite = Empty;
			I7.sprite = Empty;
			I6.sprite = Empty;
			I5.sprite = Empty;
			I4.sprite = Empty;
			I3.sprite = Empty;
			I2.sprite = Empty;
			I1.sprite = Empty;
		}
	}
}
