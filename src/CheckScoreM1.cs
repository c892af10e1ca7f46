using UnityEngine;

public class CheckScoreM1 : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// At score 70, record star 1 and reset timeScale before loading.
		if(GetComponent<Controller>().Score>=70)
		{
			PlayerPrefs.SetInt("PlayerStar1",1);
			Time.timeScale=1;
			Application.LoadLevel("LevelSucced");
		}
	}
}
