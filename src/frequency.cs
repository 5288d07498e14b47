/*
 * Spawns enemyLaser at this object's position and rotation whenever more than fireFreq seconds
 * have passed since the last spawn.
 */
using UnityEngine;

public class frequency : MonoBehaviour
{
	public float fireFreq;
	public GameObject enemyLaser;
	private float lastShot = 0.0f;

	public void Update (){
		if (Time.time > lastShot+fireFreq)
			Fire();
	}


	public void Fire(){
		lastShot = Time.time;
		Instantiate(enemyLaser , transform.position, transform.rotation);
	}
}
