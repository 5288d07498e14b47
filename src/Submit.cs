/*
 * Runs a round that ends on the first orange: apples entering this trigger add to Score and are
 * destroyed, and an orange freezes time. OnGUI then asks how many apples were caught. Submit
 * compares the typed text with Score, plays a win or lose sound and switches to a results panel
 * showing the saved high score, the count, and Play Again and Quit buttons. A correct answer above
 * the saved best is written to the "Score" preference, and Pbutton tells Pause to hide its menu
 * while these panels are up.
 */
using UnityEngine;

public class Submit : MonoBehaviour
{
	public static bool Paused = false;
	public static int Apple;
	public static int Orange;
	public static int Score;
	public static int Status;
	public static int Pbutton = 0;
	public AudioClip HitSound;
	public static int HighScore;
	public AudioClip LooseSound;
	public AudioClip WinSound;
	public string stringToEdit = "apple ";
	public GUISkin guiSkin;
	public GUISkin guiSkin1;
	public int Win;
	/// <summary>
	/// Paused, Score, Status and Pbutton are static and outlive scene reloads, so each round resets
	/// them. A missing saved best reads 0.
	/// </summary>
	public void Awake () {
		Paused = false;
		HighScore= PlayerPrefs.GetInt("Score");
		Pbutton = 0;
		Status=0;
		Time.timeScale=1;
		Score = 0;
	}

	public void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "Apple") {
			Score++;
			audio.PlayOneShot (HitSound);
			Destroy (hit.gameObject);
			Apple ++;
		}
		if (hit.gameObject.tag == "Orange")
			EndRound();
	}

	public void EndRound()
	{
		Paused=true;
		Time.timeScale=0;
	}

	public void Update () {
		// Reads the saved best again each frame, so the panel shows the new value once a correct
		// answer has stored it; Update still runs while timeScale is 0.
		HighScore= PlayerPrefs.GetInt("Score");
	}
	public void OnGUI () {

		if (Paused)
		{
			Pbutton = 1;
			if(Status<=0)
			{
				GUILayout.BeginArea(new Rect (0, 0, Screen.width, Screen.height));
				GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				GUILayout.BeginVertical();
				GUILayout.FlexibleSpace();
				GUILayout.Space(0);
				GUI.skin = guiSkin1;
				// This button serves as a label, and its click result is ignored.
				GUILayout.Button("How many Apples did you catch", GUILayout.Height(70), GUILayout.Width(250));
				GUI.skin = guiSkin;
				GUILayout.Space(40);
				stringToEdit = GUILayout.TextArea(stringToEdit, GUILayout.Height(70), GUILayout.Width(250));
				GUI.skin = guiSkin;
				GUILayout.Space(40);
				if(GUILayout.Button(" Submit", GUILayout.Height(70), GUILayout.Width(250)))
				{
					// Setting Status to 1 makes the results panel below draw in this same pass and
					// hides the question from the next pass on.
					Status = 1;

					// The text must match exactly: typing "5" with Score 5 wins, while "05" or "
					// 5" loses.
					if( stringToEdit == "" + Score)
					{
						Win = 1;
						audio.PlayOneShot (WinSound);
					}
					else{
						Win = 0 ;
						audio.PlayOneShot (LooseSound);
					}
				}
				GUILayout.FlexibleSpace();
				GUILayout.EndVertical();
				GUILayout.FlexibleSpace();
				GUILayout.EndHorizontal();

				GUILayout.EndArea();
			}
		}
		if(Status != 0)
		{
			Pbutton = 1;
			GUI.skin = guiSkin;
			GUILayout.BeginArea(new Rect (0, 0, Screen.width, Screen.height));
			GUILayout.BeginHorizontal();

			GUILayout.FlexibleSpace();
			GUILayout.BeginVertical();
			GUILayout.FlexibleSpace();
			GUILayout.Space(0);
			GUI.contentColor = Color.black;
			GUILayout.Button("High Score " + HighScore , GUILayout.Height(50), GUILayout.Width(150));

			GUILayout.Space(30);
			if(Win > 0)
			{
				GUI.contentColor = Color.green;
				GUILayout.Button("Correct " + Score , GUILayout.Height(50), GUILayout.Width(150));

				// This check runs on every GUI pass while the panel is up; after the first write
				// the best read back equals Score, so later passes do not write again.
				if(HighScore < Score)
					PlayerPrefs.SetInt("Score", Score);
			}
			else
			{
				GUI.contentColor = Color.blue;
				GUILayout.Button("Wrong  " + Score , GUILayout.Height(50), GUILayout.Width(150));
			}
			GUI.contentColor = Color.white;
			GUILayout.Space(30);

			if(GUILayout.Button("Play Again", GUILayout.Height(50), GUILayout.Width(150)))
			{
				Paused=false;
				Pbutton = 0;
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
