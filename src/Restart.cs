using UnityEngine;

public class Restart : MonoBehaviour
{
	/// <summary>
	/// Draws a Restart button at a fixed pixel rectangle and reloads the current scene when
	/// GUI.changed is set during this pass.
	/// </summary>
	public void OnGUI() {
		GUI.Button (new Rect(680,20,70,40), "Restart");
		if (GUI.changed){
			Application.LoadLevel(Application.loadedLevel);
		}
	}
}
