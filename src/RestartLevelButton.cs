/*
 * Touch button that shows its pressed texture when a touch begins inside it. When a touch ends
 * inside it, it restores the normal texture and loads the scene at build index 1.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class RestartLevelButton : MonoBehaviour
{
    public Texture2D RestartLevelPressed;
    public Texture2D RestartLevelTexture;
    private int touchCount;

    public virtual void Update()
    {
        for (var i = 0; i < Input.touchCount; i++)
        {
            var touch = Input.GetTouch(i);
            if ((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position))
            {
                this.touchCount++;
                this.guiTexture.texture = this.RestartLevelPressed;
            }
            else if ((touch.phase == TouchPhase.Ended) && this.guiTexture.HitTest(touch.position))
            {
                this.guiTexture.texture = this.RestartLevelTexture;
                // The load is keyed to release, so a touch that began elsewhere but ends here also
                // restarts.
                Application.LoadLevel(1);
            }
        }
    }
}
