/*
 * Spawns copies of the Apple and Orange prefabs at this object's position and rotation, each on
 * its own repeating timer started in Start.
 */
using UnityEngine;

public class Fall : MonoBehaviour
{
	public GameObject Orange;
	public GameObject Apple;
	public float AppleStartTime;
	public float AppleLoopTime;

	public float OrangeStartTime;
	public float OrangeLoopTime;

	public void AppleFall() {
		Instantiate(Apple, transform.position, transform.rotation);
	}
	public void OrangeFall() {
		Instantiate(Orange, transform.position, transform.rotation);
	}
	/// <summary>
	/// Start times are delays in seconds before the first spawn, and loop times are the intervals
	/// between later spawns.
	/// </summary>
	public void Start() {
		InvokeRepeating("AppleFall",AppleStartTime,AppleLoopTime);
		InvokeRepeating("OrangeFall",OrangeStartTime,OrangeLoopTime);
	}
}
