/*
 * Menu button that turns yellow with a click sound while hovered, and on release either quits the
 * application or loads scene index 3.
 */
using UnityEngine;

public class Exit : MonoBehaviour
{
	public bool isQuitButton;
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
		if(isQuitButton){
			Application.Quit();
		} else {
			Application.LoadLevel(3);
		}
	}
}
