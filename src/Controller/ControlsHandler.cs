/*
 * Each frame, reads the accelerate and brake buttons and drives CarMain's throttle and brakes,
 * switching every object tagged "BrakeLight" on while braking.
 */
using System;
using UnityEngine;

[Serializable]
public class ControlsHandler : MonoBehaviour
{
	public Accelerate accelerate;

	public Accelerate brake;

	public CarMain carControl;

	private GameObject[] brakeLights;

	public void Start()
	{
		brakeLights = GameObject.FindGameObjectsWithTag("BrakeLight");
		brakelights(false);
		accelerate = (Accelerate)GameObject.FindGameObjectWithTag("AccelerateButton").GetComponent("Accelerate");
		brake = (Accelerate)GameObject.FindGameObjectWithTag("BrakeButton").GetComponent("Accelerate");
		if (brake == null || accelerate == null)
		{
			enabled = false;
		}
	}

	public void Update()
	{
		// Below minSpeed the pressed flags are ignored, and only throttle can be called. Above it,
		// brake takes priority over accelerate, and with neither pressed both are released.
		if (carControl.converted < carControl.minSpeed)
		{
			if (brake.active)
			{
				carControl.throttle();
			}
		}
		else if (brake.pressed)
		{
			carControl.brake();
			brakelights(true);
		}
		else if (accelerate.pressed)
		{
			carControl.stopBraking();
			carControl.throttle();
			brakelights(false);
		}
		else
		{
			carControl.stopBraking();
			carControl.stopThrottle();
			brakelights(false);
		}
	}

	public void brakelights(bool state)
	{
		// Only the first found light is checked for null before all of them are toggled.
		if (brakeLights.Length > 0 && brakeLights[0] != null)
		{
			foreach (GameObject brakeLight in brakeLights)
			{
				brakeLight.SetActive(state);
			}
		}
	}
}
