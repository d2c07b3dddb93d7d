/*
 * Touch button that tints the material of CarRed's renderer blue when a touch begins inside it and
 * swaps between pressed and normal textures on touch begin and end.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class RepairMenu : MonoBehaviour
{
    public GameObject CarRed;
    public Texture2D RepairMenuNot;
    public Texture2D RepairMenuTexture;
    private int touchCount;

    public virtual void Update()
    {
        for (var i = 0; i < Input.touchCount; i++)
        {
            var touch = Input.GetTouch(i);
            if ((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position))
            {
                // Apart from the texture swap, this colour change is the only effect of a press.
                this.CarRed.renderer.material.color = Color.blue;
                this.touchCount++;
                this.guiTexture.texture = this.RepairMenuNot;
            }
            else if ((touch.phase == TouchPhase.Ended) && this.guiTexture.HitTest(touch.position))
            {
                this.guiTexture.texture = this.RepairMenuTexture;
            }
        }
    }
}
