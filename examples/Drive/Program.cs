// Plays Unity's part, which is not here: builds the race scene as a Unity scene holds it, calls each Start once,
// then, from commands on standard input, presses the buttons and runs frames at 50 a second, calling each Update.
using System;
using UnityEngine;

public class Drive
{
	public CarControl control;

	public CarMain main;

	public AcceleratorSteering steering;

	public ControlsHandler controls;

	/// <summary>
	/// Field initializers run before the constructor body, so these tagged objects are made before
	/// the car object.
	/// </summary>
	public Accelerate accelerate = new GameObject("AccelerateButton").AddComponent<Accelerate>();

	public Accelerate brake = new GameObject("BrakeButton").AddComponent<Accelerate>();

	public Handbrake handbrake = new GameObject("Untagged").AddComponent<Handbrake>();

	public GameObject brakeLight = new GameObject("BrakeLight");

	MonoBehaviour[] scripts;

	public Drive()
	{
		GameObject car = new GameObject("Player");
		control = car.AddComponent<CarControl>();
		main = car.AddComponent<CarMain>();
		steering = car.AddComponent<AcceleratorSteering>();
		controls = car.AddComponent<ControlsHandler>();
		// This array sets the call order. CarControl updates first, so each frame it uses the
		// brake that CarMain set the frame before.
		scripts = new MonoBehaviour[] { control, main, steering, car.AddComponent<CarPerformanceApply>(), controls };
		steering.carMainScript = controls.carControl = handbrake.carScript = main;
	}

	public void Call(string name)
	{
		foreach (MonoBehaviour script in scripts)
		{
			// Disabled scripts are skipped, so a script disabled during Start gets no Update.
			if (script.enabled)
			{
				// GetMethod finds only public methods, and scripts that lack one are passed over.
				script.GetType().GetMethod(name)?.Invoke(script, null);
			}
		}
	}

	public void Run(float seconds)
	{
		Time.deltaTime = 0.02f;
		// The frame count rounds up: 0.03 seconds gives about 1.5, so frames 0 and 1 run.
		for (int frame = 0; frame < seconds * 50; frame++)
		{
			// Time.time is never reset, so it keeps growing across runs.
			Time.time += Time.deltaTime;
			Call("Update");
		}
	}

	public static void Main()
	{
		Drive drive = new Drive();
		drive.Call("Start");
		Console.WriteLine($"motor peak {drive.control.motorPerformancePeak}, air drag {drive.control.airDrag}, brake force {drive.main.brakeForce}, steering max {drive.steering.steeringMax}");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] word = line.Split(' ');
			// tilt and run read their second word with float.Parse in the current culture.
			if (word[0] == "tilt")
			{
				Input.acceleration.x = float.Parse(word[1]);
			}
			else if (word[0] == "run")
			{
				drive.Run(float.Parse(word[1]));
				Console.WriteLine($"{Time.time:F2} s: {drive.main.converted:F1} km/h, steer {drive.steering.steerValue}, heading {drive.control.heading:F1}, brake light {(drive.brakeLight.activeSelf ? "on" : "off")}");
			}
			else if (word.Length > 1)
			{
				// Any first word but press lets go, and any second word but handbrake or brake
				// works the accelerator.
				bool pressed = word[0] == "press";
				if (word[1] == "handbrake")
				{
					drive.handbrake.OnPress(pressed);
				}
				else
				{
					(word[1] == "brake" ? drive.brake : drive.accelerate).OnPress(pressed);
				}
			}
		}
	}
}
