/*
 * Spawns a Shuriken at a random spawn point when a second click arrives while the per-frame count
 * started by the first click is between 1 and Delay; a later click restarts the count.
 */
using UnityEngine;

public class Controller_Jump : MonoBehaviour {
	public float Timer;
	public bool GOTimer;
	public float Delay;
	public float jump;
	public Transform[] spawnPoint;
	public float spawnTime; // How long between each spawn.
	public GameObject Shuriken;


	void Start () {
	}

	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown(0)) {
			GOTimer = true;
		}
		if (Input.GetMouseButtonDown(0) && Timer <= Delay && Timer > 0) {
			Spawn();
			GOTimer = false;
			Timer = 0;
		}
		if (Input.GetMouseButtonDown(0) && Timer > Delay) {
			Timer = 0;
		}

		if (GOTimer) {
			Timer ++;
		}
	
	}
	void Spawn(){
		
		int spawnPointIndex = Random.Range (0, spawnPoint.Length);
		Instantiate (Shuriken, spawnPoint[spawnPointIndex].position, spawnPoint [spawnPointIndex].rotation);
	}
}
