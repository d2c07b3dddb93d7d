/*
 * A touch that starts on this GUITexture calls MainCamera.Next and shows the pressed texture, and
 * a touch that ends on it turns both free-view objects back on and restores the normal texture.
 */
using System;
using UnityEngine;
[Serializable]
[RequireComponent(typeof(GUITexture))]
public class SwitchViewButton : MonoBehaviour
{
	private int touchCount;

	public Texture2D SwitchViewTexture;

	public Texture2D SwitchViewPressed;

	public CameraControl MainCamera;

	public GameObject CamFreeViewScriptBus;

	public GameObject CamFreeViewScriptCar;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			// Each touch is tested every frame, so two fingers that start on the button in the
			// same frame advance the camera twice.
			if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
			{
				MainCamera.Next();
				touchCount++;
				guiTexture.texture = SwitchViewPressed;
			}
			else if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
			{
				CamFreeViewScriptBus.gameObject.SetActive(true);
				CamFreeViewScriptCar.gameObject.SetActive(true);
				guiTexture.texture = SwitchViewTexture;
			}
		}
	}
}
