/*
 * Clicking the exit button turns off the engine, vehicle camera, driver, F35 controls and the
 * button itself, turns on the on-foot player objects, and moves the player to VehicleExit.
 * Pressing R only swaps the engine and camera for the player and FPS controls.
 */
using System;
using UnityEngine;
[Serializable]
[ExecuteInEditMode]
public class VehicleExitF35 : MonoBehaviour
{
	public int delay;

	public Transform MyPlayer;

	public GameObject MyVehicleCamera;

	public GameObject FpsControls;

	public GameObject PlayersHolder;

	public string ExitVehicleText;

	public GameObject ExitVehicleButton;

	public GameObject VehicleEngine;

	public Transform VehicleExit;

	public GameObject Driver;

	public GameObject ControlsF35;

	public GameObject MovePlayer;

	public int GuiHeight;

	public int GuiWidth;

	public int Button1Hor;

	public int Button1Ver;

	public VehicleExitF35()
	{
		delay = 4;
		ExitVehicleText = "Exit Vehicle";
		GuiHeight = 200;
		GuiWidth = 200;
		Button1Hor = 200;
		Button1Ver = 200;
	}

	public virtual void Start()
	{
	}

	public virtual void OnGUI()
	{
		// x is Screen.width / 10 minus Button1Hor: at 1920 wide with the default of 200, x = 192 -
		// 200 = -8.
		if (GUI.Button(new Rect(Screen.width / 10 - Button1Hor, Screen.height / 10 - Button1Ver, GuiWidth, GuiHeight), ExitVehicleText))
		{
			VehicleEngine.gameObject.SetActive(false);
			MyVehicleCamera.gameObject.SetActive(false);
			MyPlayer.gameObject.SetActive(true);
			FpsControls.gameObject.SetActive(true);
			ExitVehicleButton.gameObject.SetActive(false);
			Driver.gameObject.SetActive(false);
			MovePlayer.gameObject.SetActive(true);
			ControlsF35.gameObject.SetActive(false);
			MyPlayer.position = VehicleExit.position;
		}
		// OnGUI can run several times in one frame while GetKeyDown stays true, so these toggles
		// may repeat, and the end state is the same.
		if (Input.GetKeyDown("r"))
		{
			VehicleEngine.gameObject.SetActive(false);
			MyVehicleCamera.gameObject.SetActive(false);
			MyPlayer.gameObject.SetActive(true);
			FpsControls.gameObject.SetActive(true);
		}
	}
}
