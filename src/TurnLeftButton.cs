/*
 * Holds full-left steering while a touch that started on this GUITexture stays down, by setting
 * CarMain.AxisH to -1 and then back to 0 when it ends.
 */
using System;
using UnityEngine;
[Serializable]
[RequireComponent(typeof(GUITexture))]
public class TurnLeftButton : MonoBehaviour
{
	private int touchCount;

	private int fingerId = -1;

	public Texture2D TurnLeftTexture;

	public Texture2D TurnLeftNot;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				touchCount++;
				fingerId = touch.fingerId;
				guiTexture.texture = TurnLeftTexture;
				CarMain.AxisH = -1f;
			}
			else if (touch.phase == TouchPhase.Ended && (guiTexture.HitTest(touch.position) || touch.fingerId == fingerId))
			{
				fingerId = -1;
				guiTexture.texture = TurnLeftNot;
				CarMain.AxisH = 0f;
			}
		}
	}
}
