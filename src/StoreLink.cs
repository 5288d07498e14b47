/*
 * Menu button that turns yellow with a click sound while hovered and, when released, opens a store
 * search URL in the browser.
 */
using UnityEngine;

public class StoreLink : MonoBehaviour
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

		Application.OpenURL("https://play.google.com/store/search?q=examplestudio&hl=en");
	}
}
