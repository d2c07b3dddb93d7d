/*
 * Turns this GUITexture into a touch button that, when a touch begins inside it, deactivates both
 * free-view camera objects and shows the pressed texture, then shows the normal texture again when
 * a touch ends inside it. Every current touch is checked each frame.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class LockCameraButton : MonoBehaviour
{
    public GameObject CamFreeViewScriptBus;
    public GameObject CamFreeViewScriptCar;
    public Texture2D LockCameraPressed;
    public Texture2D LockCameraTexture;
    private int touchCount;

    public virtual void Update()
    {
        for (var i = 0; i < Input.touchCount; i++)
        {
            var touch = Input.GetTouch(i);
            if ((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position))
            {
                // Releasing the button only swaps the texture back; these objects stay inactive.
                this.CamFreeViewScriptBus.gameObject.SetActive(false);
                this.CamFreeViewScriptCar.gameObject.SetActive(false);
                this.touchCount++;
                this.guiTexture.texture = this.LockCameraPressed;
            }
            else if ((touch.phase == TouchPhase.Ended) && this.guiTexture.HitTest(touch.position))
            {
                this.guiTexture.texture = this.LockCameraTexture;
            }
        }
    }
}
