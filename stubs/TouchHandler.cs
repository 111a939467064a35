// Replacement for the touch handler plugin: each frame it hands every touch to the delegate of its
// phase and, where stimulateMouseTouches is set, the mouse as finger 0, in GUI coordinates (y from the top).
using UnityEngine;

public class TouchHandler : MonoBehaviour
{
	public delegate void TouchEvent(int fingerId, Vector2 position);

	public static bool stimulateMouseTouches;
	public TouchEvent onTouchesBegin, onTouchesMoved, onTouchesStationary, onTouchesEnded, onTouchesCancelled;
	static TouchHandler shared;
	bool mouseDown;
	Vector2 mouseLast;

	public static TouchHandler SharedHandler()
	{
		if (!shared)
		{
			shared = new GameObject("TouchHandler").AddComponent<TouchHandler>();
		}
		return shared;
	}

	void Update()
	{
		foreach (Touch touch in Input.touches)
		{
			TouchEvent[] byPhase = { onTouchesBegin, onTouchesMoved, onTouchesStationary, onTouchesEnded, onTouchesCancelled };
			Send(byPhase[(int)touch.phase], touch.fingerId, touch.position);
		}
		if (!stimulateMouseTouches) return;
		bool down = Input.GetMouseButton(0);
		Vector2 position = Input.mousePosition;
		if (down && !mouseDown) Send(onTouchesBegin, 0, position);
		else if (down && position.x == mouseLast.x && position.y == mouseLast.y) Send(onTouchesStationary, 0, position);
		else if (down) Send(onTouchesMoved, 0, position);
		else if (mouseDown) Send(onTouchesEnded, 0, position);
		mouseDown = down;
		mouseLast = position;
	}

	void Send(TouchEvent touchEvent, int fingerId, Vector2 position)
	{
		if (touchEvent != null) touchEvent(fingerId, new Vector2(position.x, Screen.height - position.y));
	}
}
