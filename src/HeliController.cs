using UnityEngine;

/// <summary>
/// Player helicopter control. Tilt and turn come from the accelerometer or keyboard, and touch
/// buttons move forward and back. Height is kept between LowerY and UpperY.
/// </summary>
public class HeliController : MonoBehaviour {
	Vector3 rot;
	Vector3 input;//Input from accelerometer
	Rect RectForward,RectForwardN,RectForwardP, RectBack,RectBackN,RectBackP;//Touch GUI
	public Texture Forward, Back,Blockage;//Textures for forward and back GUI  
	
	public float UpperY,LowerY;//Upper and lower Y coordinates
	
	public float speedmin,speedmax;
	
	bool bound;
	Vector2 hitPoint;
	// Use this for initialization
	void Start()
	{
		rot = transform.localEulerAngles;//Assigning to rotation variable
                                     //Normal screen size on a 16:9 aspect ratio is   960 x 540
                                     //Back and forth button calculation
                                     //by default
		RectForwardN = new Rect(Screen.width * 0.025f, Screen.height * 0.73f, Screen.height * 0.225f, Screen.height * 0.225f);// X,Y,W,H
                                                                                                                            //when pressed
		RectForwardP = new Rect(Screen.width * 0.013f, Screen.height * 0.718f, Screen.height * 0.25f, Screen.height * 0.25f);// X,Y,W,H
                                                                                                                             //assigning forward button by default
		RectForward = RectForwardN;

		//by default
		RectBackN = new Rect(Screen.width * 0.19f, Screen.height * 0.75f, Screen.height * 0.2f, Screen.height * 0.2f);// X,Y,W,H
                                                                                                                       //when pressed
		RectBackP = new Rect(Screen.width * 0.178f, Screen.height * 0.738f, Screen.height * 0.225f, Screen.height * 0.225f);// X,Y,W,H
                                                                                                                            //assigning back button by default
		RectBack = RectBackN;
		TouchHandler.stimulateMouseTouches = true;
		TouchHandler.SharedHandler().onTouchesBegin += Begin2;
		TouchHandler.SharedHandler().onTouchesEnded += Ended2;
		TouchHandler.SharedHandler().onTouchesCancelled += Cancelled2;
		TouchHandler.SharedHandler().onTouchesMoved += Moved2;
		TouchHandler.SharedHandler().onTouchesStationary += Stationary2;
	}

	void Begin2(int fid, Vector2 pos )
	{

	}

	/// <summary>
	/// Any finger lifting resets both buttons to their unpressed look, even if another finger is
	/// still on a button.
	/// </summary>
	void Ended2(int fid, Vector2 pos )
	{
		RectForward = RectForwardN;
		RectBack = RectBackN;
	}

	void Cancelled2(int fid, Vector2 pos )
	{
		RectForward = RectForwardN;
		RectBack = RectBackN;
	}
	
	/// <summary>
	/// Moved and stationary touches behave the same way. Each event inside a button moves the
	/// helicopter once, so movement adds up per touch event, not per frame.
	/// </summary>
	void Moved2(int fid, Vector2 pos )
	{
		
		
		if( RectForward.Contains(pos) && Pause.p == false)
		{  
			RectForward = RectForwardP;
			RectBack = RectBackN;
			// Update then lerps rot.x toward the input pitch, so this nudge only adds a small
			// extra lean.
			rot.x = Mathf.LerpAngle(rot.x, rot.x + 1, Time.deltaTime * 2);//Rotational tilt
                                                                     //forward position
			transform.Translate(Vector3.forward * Time.deltaTime * (Mathf.Lerp(speedmin, speedmax, Time.deltaTime * 3)));
                //You can change here as per your choice and speed
		}
		else if( RectBack.Contains(pos) && Pause.p == false)
		{
			RectBack = RectBackP;
			RectForward = RectForwardN;
			rot.x = Mathf.LerpAngle(rot.x, rot.x - 1, Time.deltaTime * 2);//Rotational tilt
                                                                      
			// Backward speed ignores speedmin and speedmax. At 60 fps the factor is 0.025, giving
			// about 15.4.
			transform.Translate(Vector3.back * Time.deltaTime * (Mathf.Lerp(15, 30, Time.deltaTime * 1.5f)));
			//You can change here as per your choice and speed
		}
		else
		{
			RectForward = RectForwardN;
			RectBack = RectBackN;
		}
	}

	void Stationary2(int fid, Vector2 pos )
	{
		

		if( RectForward.Contains(pos) && Pause.p == false)
		{  
			RectForward = RectForwardP;
			RectBack = RectBackN;
			rot.x = Mathf.LerpAngle(rot.x, rot.x + 1, Time.deltaTime * 2);//Rotational tilt
                                                                        //forward position
			transform.Translate(Vector3.forward * Time.deltaTime * (Mathf.Lerp(speedmin, speedmax, Time.deltaTime * 3)));
                //You can change here as per your choice and speed
		}
		else if( RectBack.Contains(pos) && Pause.p == false)
		{
			RectBack = RectBackP;
			RectForward = RectForwardN;
			rot.x = Mathf.LerpAngle(rot.x, rot.x - 1, Time.deltaTime * 2);//Rotational tilt
                                                                      
			transform.Translate(Vector3.back * Time.deltaTime * (Mathf.Lerp(15, 30, Time.deltaTime * 1.5f)));
			//You can change here as per your choice and speed
		}
		else
		{
			RectForward = RectForwardN;
			RectBack = RectBackN;
		}
	}

	void OnDestroy()
	{
	}
	void Update()
	{
		// Zeroing velocity every frame stops physics from sliding the helicopter, so all motion
		// comes from Translate.
		GetComponent<Rigidbody>().velocity = Vector3.zero;//No slidding after control relase
                                                          //LowerY
		if (transform.position.y <= LowerY)
		{
			// The position is clamped 0.1 inside the bound, so the next frame does not hit the
			// same edge test again.
			transform.position = new Vector3(transform.position.x, LowerY + 0.1f, transform.position.z);
		}
		//UpperY
		else if (transform.position.y >= UpperY)
		{
			transform.position = new Vector3(transform.position.x, UpperY - 0.1f, transform.position.z);
		}
		//Calliberation outpet that handles all three axis
		input = Application.platform == RuntimePlatform.Android ? AccelerometerCalibrator.CalliberatedInput : new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"), 0);


		rot.x = Mathf.LerpAngle(rot.x, input.y * 30, Time.deltaTime * 1);
		rot.z = Mathf.LerpAngle(rot.z, input.x * -35, Time.deltaTime * 2);

		//Helicopter turn with dynaming banking
		if (input.x != 0)
		{
			// The target is rot.y plus input.x * 40, so yaw keeps turning while input is held. For
			// example, input.x 0.5 at 60 fps adds about 20 * 2/60 ≈ 0.67 degrees per frame.
			rot.y = Mathf.LerpAngle(rot.y, (input.x * 40) + rot.y, Time.deltaTime * 2);
		}
		//assignment to localRotation
		transform.localEulerAngles = rot;
	}
	void OnCollisionEnter(Collision col)
	{
		// Touching a "Barrier" shows the blockage image until the collision ends.
		if (col.gameObject.tag == "Barrier")
		{
			bound = true;


			foreach (ContactPoint  hit in col.contacts) {


				hitPoint = Camera.main.WorldToScreenPoint(hit.point);

			}
		}
	}
	void OnCollisionExit ()
	{
		bound = false;
	}
	void OnGUI()
	{
		if (Pause.p == false)
		{
			GUI.DrawTexture(RectForward, Forward);//Forward Button

			GUI.DrawTexture(RectBack, Back);//Back Button

			if (bound) {

				// The blockage image is a square sized from screen width and centred horizontally
				// (0.35 + 0.3/2 = 0.5).
				GUI.DrawTexture (new Rect (Screen.width * 0.35f, Screen.height * 0.375f, Screen.width * 0.3f, Screen.width * 0.3f), Blockage);
			}
		}
	}
}
