/*
 * Draws two buttons at screen centre that set both front wheel transforms to a fixed yaw:
 * ButtonName sets -40 degrees and ButtonName2 sets +40.
 */
using System;
using UnityEngine;
[Serializable]
public class TurnLeftButtonGUI : MonoBehaviour
{
	public Transform FrontLeftWheel;

	public Transform FrontRightWheel;

	public string ButtonName;

	public string ButtonName2;

	public TurnLeftButtonGUI()
	{
		ButtonName = "LF";
		ButtonName2 = "RF";
	}

	public virtual void OnGUI()
	{
		// Rect x and y are the top-left corner, so the button starts at screen centre and extends
		// 100 pixels right and down.
		if (GUI.Button(new Rect(Screen.width / 2, Screen.height / 2, 100f, 100f), ButtonName))
		{
			// localEulerAngles gives back a copy, so the vector is edited and assigned back, and
			// only y changes.
			Vector3 leftAngles = FrontLeftWheel.localEulerAngles;
			leftAngles.y = -40f;
			FrontLeftWheel.localEulerAngles = leftAngles;
			Vector3 rightAngles = FrontRightWheel.localEulerAngles;
			rightAngles.y = -40f;
			FrontRightWheel.localEulerAngles = rightAngles;
		}
		if (GUI.Button(new Rect(Screen.width / 2 + 40, Screen.height / 2, 100f, 100f), ButtonName2))
		{
			Vector3 leftAngles = FrontLeftWheel.localEulerAngles;
			leftAngles.y = 40f;
			FrontLeftWheel.localEulerAngles = leftAngles;
			Vector3 rightAngles = FrontRightWheel.localEulerAngles;
			rightAngles.y = 40f;
			FrontRightWheel.localEulerAngles = rightAngles;
		}
	}
}
