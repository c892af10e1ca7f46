using UnityEngine;

/// <summary>
/// Holds the hub's star progress. The stars are read from what CheckScoreM1..3 saved when a level
/// was cleared, and written back each frame, so the credits button's reset clears the saved stars.
/// </summary>
public class HUD_Manager : MonoBehaviour
{
	public int UnlockStar1;
	public int UnlockStar2;
	public int UnlockStar3;

	// Use this for initialization
	void Start ()
	{
		UnlockStar1 = PlayerPrefs.GetInt("PlayerStar1");
		UnlockStar2 = PlayerPrefs.GetInt("PlayerStar2");
		UnlockStar3 = PlayerPrefs.GetInt("PlayerStar3");
	}
	
	// Update is called once per frame
	void Update ()
	{
		PlayerPrefs.SetInt("PlayerStar1", UnlockStar1);
		PlayerPrefs.SetInt("PlayerStar2", UnlockStar2);
		PlayerPrefs.SetInt("PlayerStar3", UnlockStar3);
	}
}
