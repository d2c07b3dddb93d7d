using System;
using UnityEngine;

[Serializable]
public class CameraControl : MonoBehaviour
{
    /// <summary>The camera views; the one at current is shown, the others are hidden.</summary>
    public GameObject[] views;
    public int current;

    /// <summary>Hides the view shown and shows the next one, wrapping after the last.</summary>
    public virtual void Next()
    {
        this.views[this.current].SetActive(false);
        this.current = (this.current + 1) % this.views.Length;
        this.views[this.current].SetActive(true);
    }
}
