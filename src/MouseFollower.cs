/*
 * Moves the object to the pointer while the left button is held.
 */
using UnityEngine;

public class MouseFollower : MonoBehaviour
{
	public void Update () {
		if (Input.GetMouseButton (0))
		{
			Vector3 pZ;
			pZ = Input.mousePosition;
			// ScreenToWorldPoint reads z as the distance from the camera, so 13 sets the depth at
			// which the object is placed.
			pZ.z = 13;
			pZ = Camera.main.ScreenToWorldPoint(pZ);
			transform.position =pZ;
		}
	}
}
