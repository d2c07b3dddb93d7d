/*
 * Touch button that activates the in-game menu object when a touch begins inside it and swaps
 * between pressed and normal textures on touch begin and end. Every current touch is scanned each
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class MainMenuButton : MonoBehaviour
{
    public GameObject InGameMenu;
    public Texture2D MainMenuPressed;
    public Texture2D MainMenuTexture;
    private int touchCount;

    public virtual void Update()
    {
        for (var i = 0; i < Input.touchCount; i++)
        {
            var touch = Input.GetTouch(i);
            if ((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position))
            {
                this.InGameMenu.gameObject.SetActive(true);
                this.touchCount++;
                this.guiTexture.texture = this.MainMenuPressed;
            }
            else if ((touch.phase == TouchPhase.Ended) && this.guiTexture.HitTest(touch.position))
            {
                this.guiTexture.texture = this.MainMenuTexture;
            }
        }
    }
}
