/*
 * Runs a click countdown in which counter selects which one of ten indicator objects is visible.
 * Each click lowers counter by one and triggers a shake. When counter reaches 0, the indicators
 * are hidden, the Controller's GoDestroyE3 flag is set and this object is destroyed. The
 * Controller is looked up again every frame before any branch uses it.
 */
using UnityEngine;

public class ComboE3 : MonoBehaviour
{
	/// <summary>
	/// Set in the Inspector: values 1 to 10 show the matching indicator, 0 ends the combo, and any
	/// other value leaves the indicators unchanged.
	/// </summary>
	public int counter;
	private GameObject Controller;

	/// <summary>
	/// The ten indicators, used in order for counter values 1 through 10.
	/// </summary>
	public GameObject Un;
	public GameObject Deux;
	public GameObject Trois;
	public GameObject Quatre;
	public GameObject Cinq;
	public GameObject Six;
	public GameObject Sept;
	public GameObject Huit;
	public GameObject Neuf;
	public GameObject Dix;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		this.Controller = GameObject.FindGameObjectWithTag("Controller");
	
		// Destroy takes effect at the end of the frame, so the later checks still run this frame,
		// but none of them match 0.
		if(counter == 0)
		{
			Un.SetActive(false);
			Deux.SetActive(false);
			Trois.SetActive(false);
			Quatre.SetActive(false);
			Cinq.SetActive(false);
			Six.SetActive(false);
			Sept.SetActive(false);
			Huit.SetActive(false);
			Neuf.SetActive(false);
			Dix.SetActive(false);
			this.Controller.GetComponent<Controller>().GoDestroyE3 =true;
			Destroy(this.gameObject);
		}
		
		// Each branch shows exactly one indicator and hides the other nine; for example, counter 3
		// shows only Trois.
		if(counter == 1)
		{
			Un.SetActive(true);
			Deux.SetActive(false);
			Trois.SetActive(false);
			Quatre.SetActive(false);
			Cinq.SetActive(false);
			Six.SetActive(false);
			Sept.SetActive(false);
			Huit.SetActive(false);
			Neuf.SetActive(false);
			Dix.SetActive(false);
		}
		
		if(counter == 2)
		{
			Un.SetActive(false);
			Deux.SetActive(true);
			Trois.SetActive(false);
			Quatre.SetActive(false);
			Cinq.SetActive(false);
			Six.SetActive(false);
			Sept.SetActive(false);
			Huit.SetActive(false);
			Neuf.SetActive(false);
			Dix.SetActive(false);
		}
		
		if(counter == 3)
		{
			Un.SetActive(false);
			Deux.SetActive(false);
			Trois.SetActive(true);
			Quatre.SetActive(false);
			Cinq.SetActive(false);
			Six.SetActive(false);
			Sept.SetActive(false);
			Huit.SetActive(false);
			Neuf.SetActive(false);
			Dix.SetActive(false);
		}
		
		if(counter ==4 )
		{
			Un.SetActive(false);
			Deux.SetActive(false);
			Trois.SetActive(false);
			Quatre.SetActive(true);
			Cinq.SetActive(false);
			Six.SetActive(false);
			Sept.SetActive(false);
			Huit.SetActive(false);
			Neuf.SetActive(false);
			Dix.SetActive(false);
		}
		
		if(counter == 5)
		{
			Un.SetActive(false);
			Deux.SetActive(false);
			Trois.SetActive(false);
			Quatre.SetActive(false);
			Cinq.SetActive(true);
			Six.SetActive(false);
			Sept.SetActive(false);
			Huit.SetActive(false);
			Neuf.SetActive(false);
			Dix.SetActive(false);
		}
		
		if(counter ==6)
		{
			Un.SetActive(false);
			Deux.SetActive(false);
			Trois.SetActive(false);
			Quatre.SetActive(false);
			Cinq.SetActive(false);
			Six.SetActive(true);
			Sept.SetActive(false);
			Huit.SetActive(false);
			Neuf.SetActive(false);
			Dix.SetActive(false);
		}
		
		if(counter ==7)
		{
			Un.SetActive(false);
			Deux.SetActive(false);
			Trois.SetActive(false);
			Quatre.SetActive(false);
			Cinq.SetActive(false);
			Six.SetActive(false);
			Sept.SetActive(true);
			Huit.SetActive(false);
			Neuf.SetActive(false);
			Dix.SetActive(false);
		}
		
		if(counter ==8)
		{
			Un.SetActive(false);
			Deux.SetActive(false);
			Trois.SetActive(false);
			Quatre.SetActive(false);
			Cinq.SetActive(false);
			Six.SetActive(false);
			Sept.SetActive(false);
			Huit.SetActive(true);
			Neuf.SetActive(false);
			Dix.SetActive(false);
		}
		
		if(counter ==9)
		{
			Un.SetActive(false);
			Deux.SetActive(false);
			Trois.SetActive(false);
			Quatre.SetActive(false);
			Cinq.SetActive(false);
			Six.SetActive(false);
			Sept.SetActive(false);
			Huit.SetActive(false);
			Neuf.SetActive(true);
			Dix.SetActive(false);
		}
		
		if(counter ==10)
		{
			Un.SetActive(false);
			Deux.SetActive(false);
			Trois.SetActive(false);
			Quatre.SetActive(false);
			Cinq.SetActive(false);
			Six.SetActive(false);
			Sept.SetActive(false);
			Huit.SetActive(false);
			Neuf.SetActive(false);
			Dix.SetActive(true);
		}
	}
	/// <summary>
	/// A click at counter 1 drops it to 0, and the next Update then runs the finishing branch.
	/// </summary>
	void OnMouseDown()
	{
		Singleton<ShakeScript>.Instance.Shake(3f, 0.7f, 0.9f);
		counter-=1;
	}
}
