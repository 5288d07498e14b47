using UnityEngine;

public class Shake : MonoBehaviour
{
	public AudioClip click;
	public static int PlayerStatus;

	public void OnMouseEnter(){
		renderer.material.color = Color.green;
		audio.PlayOneShot(click);
	}

	public void OnMouseExit(){
		renderer.material.color = Color.white;
		audio.PlayOneShot(click);
	}

	public void OnMouseUp(){

		Swipe.Player = 1;
		// Saved as 1 so PlayerControle reads it and uses tilt steering.
		PlayerPrefs.SetInt("Player Control", Swipe.Player );
	}

	public void Update () {
		PlayerStatus  =  PlayerPrefs.GetInt("Player Control");

		// Player is static, so the load happens on the Update after the click; it is cleared as
		// the load starts, so that entering this scene again stays here.
		if(Swipe.Player == 1)
		{
			Swipe.Player = 0;
			Application.LoadLevel(2);
		}
	}
}
