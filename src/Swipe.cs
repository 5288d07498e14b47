/*
 * Menu button that turns green while hovered and, on release, saves "Player Control" as 0, which
 * selects pointer control, then loads scene index 2.
 */
using UnityEngine;

public class Swipe : MonoBehaviour
{
	public AudioClip click;
	public static int Player;


	public void OnMouseEnter(){
		renderer.material.color = Color.green;
		audio.PlayOneShot(click);
	}

	public void OnMouseExit(){
		renderer.material.color = Color.white;
		audio.PlayOneShot(click);
	}

	public void OnMouseUp(){

		Player = 0;
		PlayerPrefs.SetInt("Player Control", Player );
		Application.LoadLevel(2);
	}
}
