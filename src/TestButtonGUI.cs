/*
 * Draws one button labelled Test near the top-right corner on every OnGUI pass.
 */
using System;
using UnityEngine;
[Serializable]
public class TestButtonGUI : MonoBehaviour
{
	public string ButtonName;

	public int GuiHeight;

	public int GuiWidth;

	public int Button1Hor;

	public int Button1Ver;

	public int Button2Hor;

	public int Button2Ver;

	[NonSerialized]
	public static float AxisH;

	[NonSerialized]
	public static float AxisV;

	[NonSerialized]
	public static float AxisX;

	[NonSerialized]
	public static float dirH;

	[NonSerialized]
	public static float dirV;

	public Texture aTexture;

	private bool toggleImg;

	public TestButtonGUI()
	{
		ButtonName = "TEST";
		GuiHeight = 40;
		GuiWidth = 40;
	}

	public virtual void OnGUI()
	{
		// The button is a seventh of the screen wide, and x leaves a 5-pixel right margin: at 1400
		// wide, x = 1400 - 200 - 5 = 1195.
		if (GUI.Button(new Rect(Screen.width - Screen.width / 7 - 5, 5f, Screen.width / 7, Screen.height / 5.5f), "Test"))
		{
		}
	}
}
