using System;
using UnityEngine;
[Serializable]
public class TimeDelay : MonoBehaviour
{
	private float seconds = 5;

	public GameObject NitroBoostButton;

	// It sits on the nitro button, so the 5 s start again each time the button is shown.
	public virtual void OnEnable()
	{
		seconds = 5;
	}

	public virtual void Update()
	{
		seconds = seconds - 1f * Time.deltaTime;
		if (seconds <= 0)
		{
			NitroBoostButton.gameObject.SetActive(false);
		}
	}
}
