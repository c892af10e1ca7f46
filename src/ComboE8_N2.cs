/*
 * Second step of the countComboE8 sequence: it unlocks only when the count is 1, and a click then
 * advances the count to 2, shakes and destroys itself.
 */
using UnityEngine;

public class ComboE8_N2 : MonoBehaviour
{
	private GameObject Controller;
	public bool OK;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		Controller = GameObject.FindGameObjectWithTag("Controller");
		if(Controller.GetComponent<Controller>().countComboE8==1)
		{
			OK=true;
		}
	}
	void OnMouseDown()
	{
		if(OK==true)
		{
			Controller.GetComponent<Controller>().countComboE8=2;
			Singleton<ShakeScript>.Instance.Shake(3f,0.7f,0.9f);
			Destroy(this.gameObject);
		}
	}
}
