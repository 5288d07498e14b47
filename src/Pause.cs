/*
 * Pause button: clicking it freezes the game by setting timeScale to 0 and raising the static Hold
 * flag, and OnGUI then shows centered Resume and Quit buttons.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{
	/// <summary>
	/// Static, so it survives scene loads; Awake clears it along with timeScale so that a new scene
	/// starts unpaused.
	/// </summary>
	public static bool Hold = false;
	public GUISkin guiSkin;
	public AudioClip click;

	public void Awake () {
		Hold = false;
		Time.timeScale=1;
	}
	public void OnMouseEnter(){
		renderer.material.color = Color.gray;
		audio.PlayOneShot(click);
	}

	public void OnMouseExit(){
		renderer.material.color = Color.white;
		audio.PlayOneShot(click);
	}

	public void OnMouseUp(){
		Hold =true;
		Time.timeScale=0;
	}

	public void OnGUI () {

		// The menu stays hidden once Submit has set Pbutton to 1, so it does not overlap Submit's
		// end-of-round panels.
		if (Hold && Submit.Pbutton != 1)
		{
			GUI.skin = guiSkin;
			GUILayout.BeginArea(new Rect (0, 0, Screen.width, Screen.height));
			GUILayout.BeginHorizontal();
			GUILayout.FlexibleSpace();
			GUILayout.BeginVertical();
			GUILayout.FlexibleSpace();
			GUILayout.Space(0);

			if(GUILayout.Button("Resume", GUILayout.Height(50), GUILayout.Width(150)))
			{
				Hold = false;
				Time.timeScale=1;
			}
			GUI.skin = guiSkin;
			GUILayout.Space(40);
			if(GUILayout.Button(" Quit", GUILayout.Height(50), GUILayout.Width(150)))
			{
				Application.Quit();
			}
			GUILayout.FlexibleSpace();
			GUILayout.EndVertical();
			GUILayout.FlexibleSpace();
			GUILayout.EndHorizontal();
			GUILayout.EndArea();
		}
	}
}
