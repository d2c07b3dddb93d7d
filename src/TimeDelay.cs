using System;
using UnityEngine;
[Serializable]
public class TimeDelay : MonoBehaviour
{
	private int seconds = 5;

	public GameObject NitroBoostButton;

	public virtual void Start()
	{
		// Start runs only once. With seconds = 5 and a 0.016 delta, the result truncates to 4.
		seconds = (int)((float)seconds - 1f * Time.deltaTime);
		if (seconds <= 0)
		{
			NitroBoostButton.gameObject.SetActive(false);
		}
	}
}
