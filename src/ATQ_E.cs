using UnityEngine;

public class ATQ_E : MonoBehaviour
{
	public float Timer;
	// Use this for initialization
	void Start ()
	{
		Timer = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		Timer += Time.deltaTime;
		// Hides this object after one second; Timer resets so reactivation starts over.
		if(Timer >= 1)
		{
			Timer =0;
			this.gameObject.SetActive(false);
		}
	}
}
