/*
 * Touch button that, when a touch begins inside it, opens a fixed store web page through
 * Application.OpenURL and hides the ReviewButton object. It restores its normal texture when a
 * touch ends inside it.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class ReviewPlayButton : MonoBehaviour
{
    public Texture2D PlayReviewNot;
    public Texture2D PlayReviewTexture;
    public GameObject ReviewButton;
    private int touchCount;

    public virtual void Update()
    {
        for (var i = 0; i < Input.touchCount; i++)
        {
            var touch = Input.GetTouch(i);
            if ((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position))
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.TaldeRo.StuntCarDriving3D");
                this.ReviewButton.gameObject.SetActive(false);
                this.touchCount++;
                this.guiTexture.texture = this.PlayReviewNot;
            }
            else if ((touch.phase == TouchPhase.Ended) && this.guiTexture.HitTest(touch.position))
            {
                this.guiTexture.texture = this.PlayReviewTexture;
                // touchCount rises on both press and release here, so one complete tap inside adds
                // 2.
                this.touchCount++;
            }
        }
    }
}
