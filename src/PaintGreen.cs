/*
 * Touch button that tints the material of CarRed's own renderer green when a touch begins inside
 * it and swaps between pressed and normal textures on touch begin and end.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class PaintGreen : MonoBehaviour
{
    public GameObject CarRed;
    public Texture2D PaintGreenNot;
    public Texture2D PaintGreenTexture;
    private int touchCount;

    public virtual void Update()
    {
        for (var i = 0; i < Input.touchCount; i++)
        {
            var touch = Input.GetTouch(i);
            if ((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position))
            {
                // Unlike the blue button, this colours CarRed itself rather than its CarBodyColour
                // child.
                this.CarRed.renderer.material.color = Color.green;
                this.touchCount++;
                this.guiTexture.texture = this.PaintGreenNot;
            }
            else if ((touch.phase == TouchPhase.Ended) && this.guiTexture.HitTest(touch.position))
            {
                this.guiTexture.texture = this.PaintGreenTexture;
            }
        }
    }
}
