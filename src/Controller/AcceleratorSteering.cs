/*
 * Each frame, turns the device's sideways tilt into a steering value and passes it to
 * carMainScript.turn.
 */
using System;
using UnityEngine;

[Serializable]
public class AcceleratorSteering : MonoBehaviour
{
	public float steeringMax = 0.4f;

	public CarMain carMainScript;

	public float steerValue;

	public float previousSteerValue;

	public float timeInterval = 0.001f;

	public float maxChangeInInterval = 1f;

	public float previousTime;

	public void Start()
	{
		previousSteerValue = 0f;
		previousTime = Time.time;
	}

	public void Update()
	{
		Vector3 tilt = Vector3.zero;
		tilt.z = Input.acceleration.x;
		if (tilt.sqrMagnitude > 1f)
		{
			tilt.Normalize();
		}
		// Because of the deltaTime scaling the value depends on frame time. For example, tilt 0.3
		// at 0.02 s gives 0.006, then 0.24 after the ×40, and 0.24 after rounding to two decimals.
		tilt *= Time.deltaTime;
		if (tilt.z > -0.0005f && tilt.z < 0.0005f)
		{
			tilt.z = 0f;
		}
		tilt.z *= 40f;
		if (tilt.z > 1f)
		{
			tilt.z = 1f;
		}
		else if (tilt.z < -1f)
		{
			tilt.z = -1f;
		}
		steerValue = tilt.z;
		steerValue *= 100f;
		steerValue = Mathf.Round(steerValue);
		steerValue /= 100f;
		// steeringMax may already have been overwritten by CarPerformanceApply at Start.
		if (steerValue > steeringMax)
		{
			steerValue = steeringMax;
		}
		else if (steerValue < -steeringMax)
		{
			steerValue = -steeringMax;
		}
		carMainScript.turn(steerValue);
	}
}
