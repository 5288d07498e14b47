/*
 * Menu button that turns yellow with a click sound while hovered and loads scene index 3 when
 * released.
 */
using UnityEngine;

public class Setting : MonoBehaviour
{
	public AudioClip click;

	public void OnMouseEnter(){
		renderer.material.color = Color.yellow;
		audio.PlayOneShot(click);
	}

	public void OnMouseExit(){
		renderer.material.color = Color.white;
		audio.PlayOneShot(click);
	}

	public void OnMouseUp(){

		Application.LoadLevel(3);
	}
}
