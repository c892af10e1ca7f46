using UnityEngine;

public class Anim_Shuriken : MonoBehaviour
{
	public float rotationspeed;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Spins around local Y at rotationspeed degrees per second.
		transform.Rotate(Vector3.up, Time.deltaTime*rotationspeed);
	}
}
