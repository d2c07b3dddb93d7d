/*
 * Touch button that, when a touch begins inside it, looks up the CarDamage component on
 * CarMain.m_Car and calls its DoBounce, then swaps the button texture on touch begin and end.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class RepairCarDamage : MonoBehaviour
{
    public Texture2D RepairDamageNot;
    public Texture2D RepairDamageTexture;
    private int touchCount;

    public virtual void Update()
    {
        for (var i = 0; i < Input.touchCount; i++)
        {
            var touch = Input.GetTouch(i);
            if ((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest(touch.position))
            {
                var component = CarMain.m_Car.GetComponent(typeof(CarDamage)) as CarDamage;
                // If the car has no CarDamage, the lookup yields null and the press only changes
                // the texture.
                if (component)
                {
                    component.DoBounce();
                }
                this.touchCount++;
                this.guiTexture.texture = this.RepairDamageNot;
            }
            else if ((touch.phase == TouchPhase.Ended) && this.guiTexture.HitTest(touch.position))
            {
                this.guiTexture.texture = this.RepairDamageTexture;
            }
        }
    }
}
