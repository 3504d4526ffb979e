/*
 * Runs the car through Drive as Unity would and checks upgrades, tilt steering, pedals, the brake
 * light and the handbrake. PlayerPrefs, Input.acceleration and Time.time are static, so whatever
 * one test sets stays for later tests in the process.
 */
using System;
using UnityEngine;
using Xunit;

public class CarTests
{
	static Drive Start(int pickedCar = 0)
	{
		PlayerPrefs.SetInt("pickedCar", pickedCar);
		Drive car = new Drive();
		car.Call("Start");
		return car;
	}

	[Fact]
	public void UpgradesOfThePickedCarAreAppliedAtStart()
	{
		foreach (string upgrade in new[] { "speed-1", "speed-3", "braking-2", "handling-1", "handling-2" })
		{
			PlayerPrefs.SetInt(upgrade + "-car-3", 1);
		}
		Drive car = Start(3);
		Assert.Equal(6.9f, car.control.motorPerformancePeak, 4);
		Assert.Equal(7.7f, car.control.airDrag, 4);
		Assert.Equal(35000f, car.main.brakeForce);
		Assert.Equal(0.8f, car.steering.steeringMax);
		// Car 0 has no upgrade keys, so it must keep the stock values even though car 3's keys
		// remain stored.
		car = Start();
		Assert.Equal(6f, car.control.motorPerformancePeak);
		Assert.Equal(8f, car.control.airDrag);
		Assert.Equal(30000f, car.main.brakeForce);
		Assert.Equal(0.4f, car.steering.steeringMax);
	}

	[Theory]
	[InlineData(0.31f, 0.25f)]
	[InlineData(-2f, -0.4f)]
	[InlineData(0.02f, 0f)]
	public void TiltTurnsTheCarByTheRoundedSteerValue(float tilt, float steer)
	{
		Drive car = Start();
		Input.acceleration.x = tilt;
		car.Run(1);
		Assert.Equal(steer, car.control.steer);
		// Math.Sign of 0 is 0, so in the 0.02 case the heading must stay exactly 0.
		Assert.Equal(Math.Sign(steer), Math.Sign(car.control.heading));
	}

	[Fact]
	public void PedalsDriveTheCarAndLightTheBrakeLight()
	{
		Drive car = Start();
		car.Run(2);
		float crawl = car.main.converted;
		Assert.InRange(crawl, 1f, 15f);
		car.accelerate.OnPress(true);
		car.Run(5);
		float fast = car.main.converted;
		Assert.True(fast > 4 * crawl);
		car.brake.OnPress(true);
		car.Run(0.2f);
		Assert.True(car.main.converted < fast);
		Assert.True(car.brakeLight.activeSelf);
		car.Run(2);
		Assert.InRange(car.main.converted, 1f, 15f);
		car.brake.OnPress(false);
		car.Run(1);
		Assert.False(car.brakeLight.activeSelf);
		car.accelerate.OnDisable();
		Assert.False(car.accelerate.pressed);
	}

	[Fact]
	public void APedalButtonWithoutAccelerateSwitchesTheControlsOff()
	{
		Drive car = new Drive();
		// This object is made after Drive's own BrakeButton, so the stub's FindGameObjectWithTag
		// now returns it, and it has no components.
		new GameObject("BrakeButton");
		car.Call("Start");
		Assert.False(car.controls.enabled);
	}

	[Fact]
	public void HandbrakeStopsTheCarUntilLetGo()
	{
		Drive car = Start();
		car.accelerate.OnPress(true);
		car.Run(3);
		car.handbrake.OnPress(true);
		car.Run(2);
		// 30000 N of brake exceeds the 6000 N of thrust at full motor, so the net force stays
		// negative and CarControl's clamp holds the speed at exactly 0.
		Assert.Equal(0f, car.main.converted);
		car.handbrake.OnPress(false);
		car.Run(1);
		Assert.True(car.main.converted > 20f);
	}
}
