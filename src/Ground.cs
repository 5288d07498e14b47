/*
 * Destroys apples and oranges that fall into this trigger and leaves objects with other tags in
 * place.
 */
using UnityEngine;

public class Ground : MonoBehaviour
{
	public void OnTriggerEnter(Collider hit)
	{
		if(hit.gameObject.tag == "Apple" || hit.gameObject.tag == "Orange")
			Destroy(hit.gameObject );
	}
}
