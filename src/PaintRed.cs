/*
 * Touch button that tints CarRed's renderer material red when a touch begins inside it, showing
 * the pressed texture, and shows the normal texture again when a touch ends inside it.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class PaintRed : MonoBehaviour
{
    public GameObject CarRed;
    public Texture2D PaintRedNot;
    public Texture2D PaintRedTexture;
    private int touchCount;

    public virtual void Update()
    {
        for (var i = 0; i < Input.touchCount; i++)
        {
            var touch = Input.GetTouch(i);
            if ((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position))
            {
                // The colour goes on CarRed's own renderer, the same target the green button uses.
                this.CarRed.renderer.material.color = Color.red;
                this.touchCount++;
                this.guiTexture.texture = this.PaintRedNot;
            }
            else if ((touch.phase == TouchPhase.Ended) && this.guiTexture.HitTest(touch.position))
            {
                this.guiTexture.texture = this.PaintRedTexture;
            }
        }
    }
}
