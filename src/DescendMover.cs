using UnityEngine;

/// <summary>
/// Moves down once per frame, in OnGUI's repaint pass (OnGUI itself can run several times per frame).
/// </summary>
public class DescendMover : MonoBehaviour
{
	public float speed;

	public void OnGUI ()
	{
		if( GUI.enabled && Event.current.type == EventType.Repaint ) {
			// Scaled by deltaTime, so the object stops while timeScale is zero.
			transform.Translate( -Vector3.up * speed * Time.deltaTime );
		}
	}
}
