using UnityEngine;

/// <summary>
/// Moves down in OnGUI, which can run several times per frame.
/// </summary>
public class DescendMover : MonoBehaviour
{
	public float speed;

	public void OnGUI ()
	{
		if( GUI.enabled ) {
			// Scaled by deltaTime, so the object stops while timeScale is zero.
			transform.Translate( -Vector3.up * speed * Time.deltaTime );
		}
	}
}
