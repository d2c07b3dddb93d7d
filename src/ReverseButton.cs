using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class ReverseButton : MonoBehaviour
{
    public Texture2D ReverseNot;
    public Texture2D ReverseTexture;
    private int touchCount;

    public virtual void Update()
    {
        for (var i = 0; i < Input.touchCount; i++)
        {
            var touch = Input.GetTouch(i);
            if ((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest((Vector3) touch.position))
            {
                // The vertical axis stays at -1 until a touch ends inside this button. A release
                // outside the button leaves it reversing.
                CarMain.AxisV = -1;
                this.touchCount++;
                this.guiTexture.texture = this.ReverseTexture;
            }
            else if ((touch.phase == TouchPhase.Ended) && this.guiTexture.HitTest((Vector3) touch.position))
            {
                this.guiTexture.texture = this.ReverseNot;
                CarMain.AxisV = 0;
            }
        }
    }
}
