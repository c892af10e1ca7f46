using UnityEngine;

/// <summary>
/// Sits on the camera and shakes it: for duration seconds of scaled time its object stands off
/// where it rests by a random amount on x and y, up to an amplitude that starts at strength and
/// falls by decrease each second.
/// </summary>
public class ShakeScript : Singleton<ShakeScript>
{
	private Vector3 restPosition;
	private float amplitude;
	private float decrease;
	private float timeLeft;
	private bool shaking;

	public void Shake(float strength, float duration, float decrease)
	{
		// A new shake starts over from the resting place.
		if(!shaking)
		{
			restPosition = transform.position;
		}
		amplitude = strength;
		this.decrease = decrease;
		timeLeft = duration;
		shaking = true;
	}

	// Update is called once per frame
	void Update ()
	{
		if(!shaking)
		{
			return;
		}
		timeLeft -= Time.deltaTime;
		if(timeLeft <= 0)
		{
			transform.position = restPosition;
			shaking = false;
			return;
		}
		transform.position = restPosition + new Vector3(Random.Range(-amplitude, amplitude), Random.Range(-amplitude, amplitude), 0);
		amplitude -= decrease * Time.deltaTime;
	}
}
