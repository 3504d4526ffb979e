/*
 * Applies CarMain's handbrake while pressed and releases it on release.
 */
using System;
using UnityEngine;

[Serializable]
public class Handbrake : MonoBehaviour
{
	public CarMain carScript;

	public void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			carScript.handbrake();
		}
		else
		{
			carScript.stopHandbrake();
		}
	}
}
