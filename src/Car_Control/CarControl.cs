/*
 * Moves the car along one line each frame: motor thrust less quadratic air drag and brake, divided
 * by mass, steps the speed, which is held at zero or above, and steer times speed turns the
 * heading.
 */
using System;
using UnityEngine;

[Serializable]
public class CarControl : MonoBehaviour
{
	public float motorPerformancePeak = 6f;

	public float airDrag = 8f;

	public float mass = 1000f;

	public float motor;

	public float brake;

	public float steer;

	public float speed;

	public float heading;

	public void Update()
	{
		float force = motor * motorPerformancePeak * 1000f - airDrag * speed * speed - brake;
		speed = Math.Max(0f, speed + force / mass * Time.deltaTime);
		heading += steer * speed * Time.deltaTime;
	}
}
