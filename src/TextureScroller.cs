/*
 * Scrolls the main texture horizontally at a constant rate by offsetting it by elapsed time times
 * scrolSpeed.
 */
using UnityEngine;

public class TextureScroller : MonoBehaviour
{
	public float scrolSpeed;

	public void Update () {

		renderer.material.SetTextureOffset ("_MainTex", new Vector2(Time.time * scrolSpeed, 0));
	}
}
