/*
 * Touch button that holds CarMain.AxisV at -1 while pressed and sets it to 0 on release. It
 * remembers which finger pressed it so that the release still registers after that finger slides
 * off.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class ReverseButton : MonoBehaviour
{
    public Texture2D ReverseNot;
    public Texture2D ReverseTexture;
    private int touchCount;
    /// <summary>
    /// -1 means no finger currently holds the button.
    /// </summary>
    private int fingerId = -1;

    public virtual void Update()
    {
        for (var i = 0; i < Input.touchCount; i++)
        {
            var touch = Input.GetTouch(i);
            if ((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position))
            {
                // The vertical axis stays at -1 until a touch ends inside this button or the finger
                // that pressed it lifts.
                CarMain.AxisV = -1;
                this.fingerId = touch.fingerId;
                this.touchCount++;
                this.guiTexture.texture = this.ReverseTexture;
            }
            else if ((touch.phase == TouchPhase.Ended) && (this.guiTexture.HitTest(touch.position) || (touch.fingerId == this.fingerId)))
            {
                // For example, finger 3 presses, drifts off and lifts outside: HitTest fails but
                // fingerId matches 3, so the axis returns to 0.
                this.fingerId = -1;
                this.guiTexture.texture = this.ReverseNot;
                CarMain.AxisV = 0;
            }
        }
    }
}
