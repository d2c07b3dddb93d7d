/*
 * Touch button that, when a touch begins inside it, launches the car forward, and when a touch
 * ends inside it, restores the normal texture and hides the whole button object.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class NitroButton : MonoBehaviour
{
    private CarControl m_Car;
    public GameObject NitroBoostButton;
    public Texture2D NitroNot;
    public Texture2D NitroTexture;
    private int touchCount;

    public virtual void Update()
    {
        for (var i = 0; i < Input.touchCount; i++)
        {
            var touch = Input.GetTouch(i);
            if ((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position))
            {
                // Replaces the rigidbody velocity instead of adding to it: 32 units per second
                // along the car's own forward axis, with any sideways or vertical motion dropped.
                CarMain.m_Car.rigidbody.velocity = CarMain.m_Car.rigidbody.transform.TransformDirection(Vector3.forward*32f);
                this.touchCount++;
                this.guiTexture.texture = this.NitroNot;
            }
            else if ((touch.phase == TouchPhase.Ended) && this.guiTexture.HitTest(touch.position))
            {
                this.guiTexture.texture = this.NitroTexture;
                this.NitroBoostButton.gameObject.SetActive(false);
            }
        }
    }
}
