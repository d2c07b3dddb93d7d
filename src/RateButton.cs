/*
 * Touch button that opens a fixed store web page through Application.OpenURL when a touch begins
 * inside it, shows the pressed texture, and restores the normal texture when a touch ends inside
 * it.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class RateButton : MonoBehaviour
{
    public Texture2D RateButtonPressed;
    public Texture2D RateButtonTexture;
    private int touchCount;

    public virtual void Update()
    {
        for (var i = 0; i < Input.touchCount; i++)
        {
            var touch = Input.GetTouch(i);
            if ((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position))
            {
                this.touchCount++;
                // This runs once for each Began touch inside the button, so two fingers landing
                // together open the page twice.
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.TaldeRo.StuntCarDriving3D");
                this.guiTexture.texture = this.RateButtonPressed;
            }
            else if ((touch.phase == TouchPhase.Ended) && this.guiTexture.HitTest(touch.position))
            {
                this.guiTexture.texture = this.RateButtonTexture;
            }
        }
    }
}
