/*
 * Moves the player each frame either by pointer dragging or by device tilt, chosen by the saved
 * "Player Control" preference, and keeps the screen from sleeping.
 */
using UnityEngine;

public class PlayerControle : MonoBehaviour
{
	public static int PlayerStatus;
	public float speed = 10;

	public void Start ()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	public void Update () {

		// A missing key reads 0, which selects swipe; values below 1 select swipe and values above
		// 0 select tilt, so exactly one of them runs.
		PlayerStatus = PlayerPrefs.GetInt("Player Control");

		if(PlayerStatus < 1)
			Swipe();
		if(PlayerStatus > 0)
			Shake();
	}

	public void Swipe () {
		if (Input.GetMouseButton (0))
		{
			Vector3 pZ;
			pZ = Input.mousePosition;
			pZ.z = 13;
			pZ = Camera.main.ScreenToWorldPoint(pZ);
			transform.position =pZ;
		}
	}

	public void Shake(){
		Vector3 dir = Vector3.zero;
		dir.x = Input.acceleration.x;
		if (dir.sqrMagnitude>1)
			dir.Normalize();
		dir *= Time.deltaTime;

		transform.Translate(dir * speed);
	}
}
