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
            if ((touch.phase == TouchPhase.Began) && this.guiTexture.HitTest((Vector3) touch.position))
            {
                object j;
                // The loop runs once per child of this transform. Each pass tests this object's
                // own name and, when it is "CarBodyColour", sets this object's material to red.
                // With no children, nothing is recoloured.
                var enumerator = UnityRuntimeServices.GetEnumerator(this.transform);
                while (enumerator.MoveNext())
                {
                    j = enumerator.Current;
                    if (this.name == "CarBodyColour")
                    {
                        this.renderer.material.color = Color.red;
                    }
                }
                this.touchCount++;
                this.guiTexture.texture = this.PaintBlueNot;
            }
            else if ((touch.phase == TouchPhase.Ended) && this.guiTexture.HitTest((Vector3) touch.position))
            {
                this.guiTexture.texture = this.PaintBlueTexture;
            }
        }
    }
}
