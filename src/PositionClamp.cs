/*
 * Keeps the object inside a box each frame, with x held to -4.3 through 4.3 and y to 0.5 through
 * 1, and leaves z unchanged.
 */
using UnityEngine;

public class PositionClamp : MonoBehaviour
{
	public void Update() {
		float x = Mathf.Clamp (transform.position.x, -4.3f, 4.3f);
		float y = Mathf.Clamp (transform.position.y, 0.5f, 1);
		Vector3 position = transform.position;
		position.x = x;
		position.y = y;
		transform.position = position;
	}
}
