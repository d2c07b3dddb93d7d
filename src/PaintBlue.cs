/*
 * Touch button that, when a touch begins inside it, colours the CarBodyColour child of CarRed blue
 * and shows the pressed texture, then shows the normal texture again when a touch ends inside it.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class PaintBlue : MonoBehaviour
{
    public GameObject CarRed;
    public Texture2D PaintBlueNot;
    public Texture2D PaintBlueTexture;
    private int touchCount;

    public virtual void Update()
    {
        for (var i = 0; i < Input.touchCount; i++)
        {
            var touch = Input.GetTouch(i);
            if ((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position))
            {
                // Colours blue the child of CarRed named CarBodyColour.
                foreach (Transform child in this.CarRed.transform)
                {
                    // Only direct children are searched, and every child with this exact name is
                    // coloured, not just the first.
                    if (child.name == "CarBodyColour")
                    {
                        child.renderer.material.color = Color.blue;
                    }
                }
                this.touchCount++;
                this.guiTexture.texture = this.PaintBlueNot;
            }
            else if ((touch.phase == TouchPhase.Ended) && this.guiTexture.HitTest(touch.position))
            {
                this.guiTexture.texture = this.PaintBlueTexture;
            }
        }
    }
}
