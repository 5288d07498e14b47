/*
 * Scores a round by catching fruit in this trigger: each apple adds a point, is removed and
 * updates the "Score Text" label, while an orange freezes time and ends the round. OnGUI then
 * shows a text box, and when its text equals the score the label reads "Correct" and Restart and
 * Quit buttons appear. Round state is kept in statics, which Awake resets.
 */
using UnityEngine;

public class Score : MonoBehaviour
{
	/// <summary>
	/// Apple is static and Awake does not reset it, so it keeps counting across scene reloads.
	/// </summary>
	public static int Apple;
	public static int Orange;
	public AudioClip AppleSound;
	public AudioClip OrangeSound;
	public static bool Paused = false;
	public string stringToEdit = "apple ";
	public static int CurrentScore;
	public int Close;
	public GUISkin guiSkin;

	public void Awake () {

		// Resets the timeScale of 0 and the static Paused left behind when an orange ended the
		// previous round.
		Time.timeScale=1;
		Paused = false;
		CurrentScore = 0;
		// Seeds the text box with the score as text, "0", so if no apples were caught the answer
		// already matches and the result buttons appear at once.
		stringToEdit = CurrentScore + "";
	}

	public void OnTriggerEnter(Collider hit)
	{
		if(hit.gameObject.tag == "Apple")
		{
			CurrentScore++;
			audio.PlayOneShot (AppleSound);
			Destroy(hit.gameObject );
			Apple++;
		}
		if(hit.gameObject.tag == "Orange" ){
			audio.PlayOneShot (OrangeSound);
			EndRound();
		}

		GameObject.Find("Score Text").guiText.text = CurrentScore + "";
	}

	public void EndRound()
	{
		GameObject.Find("Warning Text").guiText.text = " Worng Catch";
		Paused=true;
		Time.timeScale=0;
	}

	public void OnGUI () {
		if (Paused)
		{
			// Close becomes 1 after a correct answer, which hides the text box on later passes.
			if (Close <=0)
			{
				GUI.skin = guiSkin;
				GUILayout.BeginArea(new Rect (0, 0, Screen.width, Screen.height));
				GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				GUILayout.BeginVertical();
				GUILayout.FlexibleSpace();
				GUILayout.Space(0);
				stringToEdit = GUILayout.TextArea(stringToEdit, GUILayout.Height(50), GUILayout.Width(150));
				GUILayout.FlexibleSpace();
				GUILayout.EndVertical();
				GUILayout.FlexibleSpace();
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
			}
			// The text must match exactly, so " 3" or "3 " does not match a score of 3.
			if ( stringToEdit == CurrentScore + "" )
			{
				GameObject.Find("Score Text").guiText.text = "Correct";
				Close = 1;
				GUI.skin = guiSkin;

				GUILayout.BeginArea(new Rect (0, 0, Screen.width, Screen.height));

				GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				GUILayout.BeginVertical();
				GUILayout.FlexibleSpace();
				GUILayout.Space(0);
				if(GUILayout.Button("Restart", GUILayout.Height(50), GUILayout.Width(150)))
				{
					Paused=false;
					Time.timeScale=1;
					Application.LoadLevel(Application.loadedLevel);
				}
				GUI.skin = guiSkin;
				GUILayout.Space(40);
				if(GUILayout.Button(" Quit", GUILayout.Height(50), GUILayout.Width(150)))
				{
					Application.LoadLevel(3);
				}
				GUILayout.FlexibleSpace();
				GUILayout.EndVertical();
				GUILayout.FlexibleSpace();
				GUILayout.EndHorizontal();
				GUILayout.EndArea();
			}
		}
	}
}
