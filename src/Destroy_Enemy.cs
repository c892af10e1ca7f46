using UnityEngine;

public class Destroy_Enemy : MonoBehaviour {
	public float speed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Moves along the object's local right axis at speed units per second of scaled time, so
		// it slows along with Time.timeScale.
		transform.Translate(Vector3.right * Time.deltaTime * speed);
	
	}
}
