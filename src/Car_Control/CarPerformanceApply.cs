/*
 * Works out the picked car's engine peak, brake force, air drag and steering limit from stock
 * values plus any upgrade flags saved in PlayerPrefs, then writes them once into CarControl,
 * CarMain and AcceleratorSteering at Start. Changes to the saved flags after Start are not applied
 * until the component starts again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CarPerformanceApply : MonoBehaviour
{
	public float stockMotorPeak = 6f;

	public float stockBrakeForceFactor = 30000f;

	public float stockAirDrag = 8f;

	public float stockSteering = 0.4f;

	public void Start()
	{
		// Each list holds one value per car, so "pickedCar" must be 0 to 4 whenever an upgrade
		// flag for it is set, or the list lookup throws.
		List<float> speedBoost1 = new List<float> { 0.4f, 0.4f, 0.6f, 0.5f, 0.5f };
		List<float> speedBoost2 = new List<float> { 0.4f, 0.4f, 0.5f, 0.4f, 0.3f };
		List<float> speedBoost3 = new List<float> { 0.4f, 0.4f, 0.5f, 0.4f, 0.3f };
		List<float> brakeBoost1 = new List<float> { 5000f, 5000f, 5000f, 5000f, 5000f };
		List<float> brakeBoost2 = new List<float> { 5000f, 5000f, 5000f, 5000f, 5000f };
		List<float> brakeBoost3 = new List<float> { 5000f, 5000f, 5000f, 5000f, 5000f };
		List<float> dragChange1 = new List<float> { -0.15f, -0.2f, -0.2f, -0.2f, -0.2f };
		List<float> dragChange2 = new List<float> { -0.15f, -0.2f, -0.2f, -0.15f, -0.15f };
		List<float> dragChange3 = new List<float> { -0.2f, -0.2f, -0.2f, -0.1f, -0.1f };
		List<float> handling1 = new List<float> { 0.4f, 0.5f, 0.5f, 0.7f, 0.8f };
		List<float> handling2 = new List<float> { 0.5f, 0.6f, 0.6f, 0.8f, 0.9f };
		List<float> handling3 = new List<float> { 0.6f, 0.7f, 0.7f, 0.9f, 1f };

		int carIndex = PlayerPrefs.GetInt("pickedCar");
		// GetComponent by name returns null when that component is missing, and the assignments at
		// the end then throw.
		CarControl carControl = (CarControl)GetComponent("CarControl");
		CarMain carMain = (CarMain)GetComponent("CarMain");
		AcceleratorSteering steeringControl = (AcceleratorSteering)GetComponent("AcceleratorSteering");

		float motorPeak = stockMotorPeak;
		float brakeForce = stockBrakeForceFactor;
		float airDrag = stockAirDrag;
		float steering = stockSteering;

		// Speed and braking tiers add up, so car 2 with speed tiers 1 and 2 gets motorPeak 6 + 0.6
		// + 0.5 = 7.1 and airDrag 8 − 0.2 − 0.2 = 7.6.
		if (PlayerPrefs.GetInt("speed-1-car-" + carIndex) == 1) { airDrag += dragChange1[carIndex]; motorPeak += speedBoost1[carIndex]; }
		if (PlayerPrefs.GetInt("speed-2-car-" + carIndex) == 1) { airDrag += dragChange2[carIndex]; motorPeak += speedBoost2[carIndex]; }
		if (PlayerPrefs.GetInt("speed-3-car-" + carIndex) == 1) { airDrag += dragChange3[carIndex]; motorPeak += speedBoost3[carIndex]; }
		if (PlayerPrefs.GetInt("braking-1-car-" + carIndex) == 1) brakeForce += brakeBoost1[carIndex];
		if (PlayerPrefs.GetInt("braking-2-car-" + carIndex) == 1) brakeForce += brakeBoost2[carIndex];
		if (PlayerPrefs.GetInt("braking-3-car-" + carIndex) == 1) brakeForce += brakeBoost3[carIndex];
		// Handling tiers replace the value instead of adding to it, so the highest tier that is
		// set wins: car 0 with tiers 1 and 3 gets 0.6.
		if (PlayerPrefs.GetInt("handling-1-car-" + carIndex) == 1) steering = handling1[carIndex];
		if (PlayerPrefs.GetInt("handling-2-car-" + carIndex) == 1) steering = handling2[carIndex];
		if (PlayerPrefs.GetInt("handling-3-car-" + carIndex) == 1) steering = handling3[carIndex];

		carControl.motorPerformancePeak = motorPeak;
		carMain.brakeForce = brakeForce;
		carControl.airDrag = airDrag;
		steeringControl.steeringMax = steering;
	}
}
