/*
 * First of five ordered clicks tracked in Controller.countComboE8: it unlocks while the count is
 * 0, and a click sets the count to 1, shakes and destroys itself.
 */
using UnityEngine;

public class ComboE8_N1 : MonoBehaviour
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
		if(Controller.GetComponent<Controller>().countComboE8==0)
		{
			// OK is never cleared, so once unlocked the object stays clickable.
			OK=true;
		}
	}
	void OnMouseDown()
	{
		if(OK==true)
		{
			Controller.GetComponent<Controller>().countComboE8=1;
			Singleton<ShakeScript>.Instance.Shake(3f,0.7f,0.9f);
			Destroy(this.gameObject);
		}
	}
}
