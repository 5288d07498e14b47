/*
 * Spawns apples, oranges and strawberries on three repeating timers, each at a random x between -4
 * and 4, at a fixed height and depth, with no rotation.
 */
using UnityEngine;

public class FruitSpawner : MonoBehaviour
{
	public GameObject Apple;
	public GameObject Orange;
	public GameObject Strawberry;
	public float AppleStartTime;
	public float AppleLoopTime;

	public float OrangeStartTime;
	public float OrangeLoopTime;

	public float StrawberryStartTime;
	public float StrawberryLoopTime;

	public void AppleFall() {

		Vector3 pos = new Vector3(Random.Range(-4f,4f),8,-45.26f);
		AppleStartTime = Random.Range(0,6);

		Instantiate(Apple, pos, Quaternion.identity);
	}
	public void OrangeFall() {
		Vector3 pos = new Vector3(Random.Range(-4f,4f),8,-45.26f);
		OrangeStartTime = Random.Range(0,3);
		Instantiate(Orange, pos, Quaternion.identity);
	}
	public void StrawberryFall() {
		Vector3 pos = new Vector3(Random.Range(-4f,4f),8,-45.26f);
		StrawberryStartTime = Random.Range(2,5);
		Instantiate(Strawberry, pos, Quaternion.identity);
	}
	/// <summary>
	/// Each fruit gets its own timer: the first spawn comes after its start time in seconds, then
	/// one more every loop-time seconds.
	/// </summary>
	public void Start() {
		InvokeRepeating("StrawberryFall",StrawberryStartTime,StrawberryLoopTime);
		InvokeRepeating("AppleFall",AppleStartTime,AppleLoopTime);
		InvokeRepeating("OrangeFall",OrangeStartTime,OrangeLoopTime);
	}
}
