using System;
using UnityEngine;
using UnityScript.Lang;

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
                object j;
                // Colours blue the child of CarRed named CarBodyColour.
                var enumerator = UnityRuntimeServices.GetEnumerator(this.CarRed.transform);
                while (enumerator.MoveNext())
                {
                    j = enumerator.Current;
                    if (((Transform) j).name == "CarBodyColour")
                    {
                        ((Transform) j).renderer.material.color = Color.blue;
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
