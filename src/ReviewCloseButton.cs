/*
 * Touch button that hides the ReviewButton object as soon as a touch begins inside it and swaps
 * between pressed and normal textures on touch begin and end.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class ReviewCloseButton : MonoBehaviour
{
    public Texture2D CloseReviewNot;
    public Texture2D CloseReviewTexture;
    public GameObject ReviewButton;
    private int touchCount;

    public virtual void Update()
    {
        for (var i = 0; i < Input.touchCount; i++)
        {
            var touch = Input.GetTouch(i);
            if ((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position))
            {
                this.ReviewButton.gameObject.SetActive(false);
                this.touchCount++;
                this.guiTexture.texture = this.CloseReviewNot;
            }
            else if ((touch.phase == TouchPhase.Ended) && this.guiTexture.HitTest(touch.position))
            {
                this.guiTexture.texture = this.CloseReviewTexture;
                // touchCount rises on both press and release here, so one complete tap inside adds
                // 2.
                this.touchCount++;
            }
        }
    }
}
