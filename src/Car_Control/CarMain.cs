/*
 * Passes pedal and steering calls to the CarControl that Start fetches, so Start must run first.
 * Motor and steer change at once, but the brake flags reach the car only at the next Update.
 */
using System;
using UnityEngine;

[Serializable]
public class CarMain : MonoBehaviour
{
	public float brakeForce = 30000f;

	public float minSpeed = 10f;

	public float converted;

	public bool braking;

	public bool handbraking;

	public CarControl car;

	public void Start()
	{
		car = (CarControl)GetComponent("CarControl");
	}

	public void Update()
	{
		car.brake = braking || handbraking ? brakeForce : 0f;
		converted = car.speed * 3.6f;
	}

	public void throttle()
	{
		car.motor = 1f;
		// Throttle drops the foot brake only; the handbrake stays on.
		braking = false;
	}

	public void stopThrottle()
	{
		car.motor = 0f;
	}

	public void brake()
	{
		braking = true;
	}

	public void stopBraking()
	{
		braking = false;
	}

	public void handbrake()
	{
		handbraking = true;
	}

	public void stopHandbrake()
	{
		handbraking = false;
	}

	public void turn(float value)
	{
		car.steer = value;
	}
}
