/*
 * Shifts the object sideways by device tilt along x, capped at length 1 and scaled by speed and
 * frame time, and keeps the screen from sleeping.
 */
using UnityEngine;

public class sense : MonoBehaviour
{
	public float speed =10;
	public void Start ()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	public void Update()
	{

		Vector3 dir = Vector3.zero;
		dir.x = Input.acceleration.x;
		if (dir.sqrMagnitude>1)
			dir.Normalize();
		dir *= Time.deltaTime;

		transform.Translate(dir * speed);
	}
}
