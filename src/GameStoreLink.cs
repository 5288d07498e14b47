/*
 * Menu button that turns yellow with a click sound while hovered and, when released, opens a store
 * page URL in the system browser.
 */
using UnityEngine;

public class GameStoreLink : MonoBehaviour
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

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.fruitcount&hl=en");
	}
}
