/*
 * Judges where the cursor stopped. Hitting the OK zone shows success feedback and sets
 * countComboE2 to 3. Hitting the NOPE zone shows failure feedback and resets the time scale to 1.
 * In both cases Combo5 is destroyed.
 */
using UnityEngine;

public class ComboE5_Cursor : MonoBehaviour
{
	public GameObject Feedback_OK;
	public GameObject Feedback_FAIL;
	private GameObject Controller;
	public GameObject Combo5;

	void Update()
	{
		this.Controller = GameObject.FindGameObjectWithTag("Controller");
	}

	void OnCollisionEnter(Collision collision)
	{ 
			if(collision.gameObject.tag == "ComboE5_ZONE_NOPE")
			{
				Feedback_FAIL.SetActive(true);
				Time.timeScale =1;
				Destroy(Combo5);
			} 
			if(collision.gameObject.tag == "ComboE5_ZONE_OK")
			{
				Feedback_OK.SetActive(true);
				this.Controller.GetComponent<Controller>().countComboE2 =3;
				Destroy(Combo5);
				}
	}
}
