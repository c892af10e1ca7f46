using UnityEngine;

public class AutoDestroy : MonoBehaviour
{
	public float Timer;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		Timer += Time.deltaTime;
		// Timer counts up from its inspector value; the object is destroyed once it reaches 5.
		if(Timer >= 5)
		Destroy(this.gameObject);
	}
}
