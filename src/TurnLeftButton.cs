using System;
using UnityEngine;
[Serializable]
[RequireComponent(typeof(GUITexture))]
public class TurnLeftButton : MonoBehaviour
{
	private int touchCount;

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
				guiTexture.texture = TurnLeftTexture;
				// The axis is set here, but line 146 overwrites it to 1 for every touch in either
				// branch.
				CarMain.AxisH = 0f;
			}
			else
			{
				// Any other touch, including one elsewhere on screen, shows the released texture.
				guiTexture.texture = TurnLeftNot;
			}
			CarMain.AxisH = 1f;
		}
	}
}
