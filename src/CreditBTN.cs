using UnityEngine;

/// <summary>
/// Needs a collider on this object for OnMouseDown to fire. It resets the three star unlock values
/// on HUD_Manager to 0 and hides the credits.
/// </summary>
public class CreditBTN : MonoBehaviour {
	public GameObject Credit;
	
	public GameObject Manager;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnMouseDown(){

		Manager.GetComponent<HUD_Manager>().UnlockStar1 = 0;
		Manager.GetComponent<HUD_Manager>().UnlockStar2 = 0;
		Manager.GetComponent<HUD_Manager>().UnlockStar3 = 0;
		Credit.SetActive(false);
		
	}
}
