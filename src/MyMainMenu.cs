/*
 * Draws an immediate-mode GUI button that loads the scene named in SceneOne when clicked.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class MyMainMenu : MonoBehaviour
{
    public GUIStyle Buttonz;
    public GUIStyle Buttonzs;

    public string SceneOne;
    public string SceneOneName;
    public GUISkin Slider;
    public GUIStyle Textz;

    public MyMainMenu()
    {
        this.SceneOneName = "Main Menu";
    }

    public virtual void OnGUI()
    {
        // GUI y runs down from the top, so on a 1280 by 720 screen the rect is (1080, 520, 200,
        // 80), leaving 120 pixels below it.
        if (GUI.Button(new Rect(Screen.width - 200, Screen.height - 200, 200f, 80f), this.SceneOneName))
        {
            Application.LoadLevel(this.SceneOne);
        }
    }
}
