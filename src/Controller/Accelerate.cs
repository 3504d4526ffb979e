/*
 * Keeps a button's held state, and clears it when the button is disabled.
 */
using System;
using UnityEngine;

[Serializable]
public class Accelerate : MonoBehaviour
{
	public int val;

	public bool pressed;

	public void OnPress(bool isPressed)
	{
		pressed = isPressed;
	}

	public void OnDisable()
	{
		pressed = false;
	}
}
