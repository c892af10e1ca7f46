/*
 * Runs one level's loop: each frame it turns Score into spawner stages, speed-up banners and extra
 * lives, reads mouse swipes and judges them against the current combo's notes, then updates the
 * life and pointer icons. Swipe judging is gated by TouchOK, which Enemy sets together with
 * GOSpawn and a 0.1 timeScale when the player comes within its chaseDistance, so a combo is
 * spawned and swiped in slow motion. Four swipes, right or wrong, score a point, launch a
 * Destroy_Enemy prefab and start a short timer that clears the feedback marks and the combo. Enemy
 * collisions cost lives and restore normal time, and a life of 0 or less loads the GameOver scene.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Public fields are assigned in the Inspector, and TouchOK and GOSpawn are also written by Enemy
/// while it runs.
/// </summary>
public class Controller : MonoBehaviour {

	//////////////////////////////////////////////////
	//VARIABLES COMBOS//////////////////////////
	public int Note_counter;
	/// <summary>
	/// Re-fetched by tag every frame in Update, so they always point at the notes of the combo
	/// currently in the scene; the swipe checks compare the swiped direction with their names.
	/// </summary>
	private GameObject Note_1;
	private GameObject Note_2;
	private GameObject Note_3;
	private GameObject Note_4;
	//////////////////////////////////////////////////



	//////////////////////////////////////////////////
	//VARIABLES ENEMY//////////////////////////
	private GameObject Enemy;
	//////////////////////////////////////////////////



	//////////////////////////////////////////////////
	//VARIABLES COMBO UI//////////////////////////
	private GameObject Combo;
	//////////////////////////////////////////////////



	//////////////////////////////////////////////////
	//VARIABLES COMBO UI////////////////////////
	private GameObject ComboE2;
	//////////////////////////////////////////////////



	//////////////////////////////////////////////////
	//POINTEURS COMBO//////////////////////////
	public GameObject Pointeurs;
	/// <summary>
	/// Only one of the four is switched on at a time, marking the note that Note_counter (0 to 3)
	/// says is next.
	/// </summary>
	public GameObject Pointeur_1;
	public GameObject Pointeur_2;
	public GameObject Pointeur_3;
	public GameObject Pointeur_4;
	//////////////////////////////////////////////////



	//////////////////////////////////////////////////
	//OK etFAIL COMBOS//////////////////////////
	public GameObject OK_1;
	/// <summary>
	/// OK_n and FAIL_n mark the outcome of swipe n; all eight are hidden together once Timer
	/// reaches 0.1.
	/// </summary>
	public GameObject OK_2;
	public GameObject OK_3;
	public GameObject OK_4;
	public GameObject FAIL_1;
	public GameObject FAIL_2;
	public GameObject FAIL_3;
	public GameObject FAIL_4;
	//////////////////////////////////////////////////



	//////////////////////////////////////////////////
	//SPAWN COMBOS//////////////////////////
	public Transform[] spawnPointDestroy;
	public Transform[] spawnPoint;
	public Transform[] spawnPointE2;
	public Transform[] spawnPointFeedbackAddLife;
	/// <summary>
	/// Rebuilt every frame in Update from Combo1 to Combo13, so whatever the Inspector put in the
	/// array is replaced after the first frame.
	/// </summary>
	public GameObject[] Combos;
	public GameObject Combo1;
	public GameObject Combo2;
	public GameObject Combo3;
	public GameObject Combo4;
	public GameObject Combo5;
	public GameObject Combo6;
	public GameObject Combo7;
	public GameObject Combo8;
	public GameObject Combo9;
	public GameObject Combo10;
	public GameObject Combo11;
	public GameObject Combo12;
	public GameObject Combo13;

	/// <summary>
	/// Rebuilt every frame from ComboE2_1 to ComboE2_10, like Combos.
	/// </summary>
	public GameObject[] CombosE2;
	public GameObject ComboE2_1;
	public GameObject ComboE2_2;
	public GameObject ComboE2_3;
	public GameObject ComboE2_4;
	public GameObject ComboE2_5;
	public GameObject ComboE2_6;
	public GameObject ComboE2_7;
	public GameObject ComboE2_8;
	public GameObject ComboE2_9;
	public GameObject ComboE2_10;
	/// <summary>
	/// Bonus counter: when it equals 3, Update adds a point, sends Destroy_Enemy_2 and sets it back
	/// to 0; a hit from an Enemy_2 also sets it to 0.
	/// </summary>
	public int countComboE2;

	public GameObject[] CombosE3;
	public GameObject ComboE3_1;
	public GameObject ComboE3_2;
	public GameObject ComboE3_3;
	public GameObject ComboE3_4;
	public GameObject ComboE3_5;
	public GameObject ComboE3_6;
	public GameObject ComboE3_7;
	public GameObject ComboE3_8;
	public GameObject ComboE3_9;
	public GameObject ComboE3_10;
	/// <summary>
	/// Same bonus scheme as countComboE2, but the trigger value is 5 and it is compared for
	/// equality.
	/// </summary>
	public int countComboE8;

	/// <summary>
	/// Shown when an Enemy or Enemy_3 hits; AttaqueE2 is shown for Enemy_2.
	/// </summary>
	public GameObject AttaqueE1;
	public GameObject AttaqueE2;


	///////////////////////////////////////////////I
	//DETRUIRE LES ENEMIS//////////////////////////
	public GameObject Destroy_Enemy;
	/// <summary>
	/// Prefabs launched from spawnPointDestroy: Destroy_Enemy after four swipes, Destroy_Enemy_2 on
	/// a bonus count, Destroy_Enemy_3 when GoDestroyE3 is set.
	/// </summary>
	public GameObject Destroy_Enemy_2;
	public GameObject Destroy_Enemy_3;
	//////////////////////////////////////////////////



	/////////////////////////////////////////////////
	//SPAWN BOLS GOOO//////////////////////////
	public bool GOSpawn;
	/// <summary>
	/// One-shot requests: Update runs the matching spawn once and clears the flag in the same
	/// frame.
	/// </summary>
	public bool GOSpawnE2;
	public bool GOSpawnE3;
	public bool GoDestroyE3;
	//////////////////////////////////////////////////
	


	//////////////////////////////////////////////////
	//TIMER OK//////////////////////////
	public float Timer;
	public bool OutOK;
	/// <summary>
	/// While set, Timer accumulates scaled time; when it reaches 0.1 the marks and the current
	/// Combo are cleared and the flag drops, and Timer goes back to 0 on the next frame.
	/// </summary>
	public bool GO_Timer;
	//////////////////////////////////////////////////



	//////////////////////////
	//LIFE//////////////////////////
	public int life;
	/// <summary>
	/// Update shows as many of these icons as life, from 1 to 3.
	/// </summary>
	public GameObject Life_1;
	public GameObject Life_2;
	public GameObject Life_3;
	//////////////////////////////



	/////////////////////////////////////////////////
	//TOUCH//////////////////////////
	public bool touching;
	/// <summary>
	/// Screen position where the press began; the swipe direction is the vector from here to the
	/// current pointer position.
	/// </summary>
	private Vector3 enterPosition = Vector3.zero;
	public bool threw;
	//////////////////////////////////////////////////



	//////////////////////////////////////////////////
	//PUSH SCRIPT//////////////////////////
	public float shakeSTR, shakeDUR,shakeDECR;
	//////////////////////////////////////////////////
	///


	///////////////////////////////////////////////////
	////RULE SPAWN///
	public Text scoretext;
	/// <summary>
	/// The stage checks compare Score with == against whole numbers, so they rely on Score moving
	/// in steps of 1.
	/// </summary>
	public float Score;
	/// <summary>
	/// Spawner stages: each score band switches on its spawner and destroys the one before it.
	/// </summary>
	public GameObject SpawnerMob_Tempo_1;
	public GameObject SpawnerMob_Tempo_2;
	public GameObject SpawnerMob_Tempo_3;
	public GameObject SpawnerMob_Tempo_4;
	public GameObject SpawnerMob_Tempo_5;
	/// <summary>
	/// OnGUI can run several times per frame; each call rewrites the same text.
	/// </summary>
	void OnGUI() {
		scoretext.text = ""+Score;
	}
	///////////////////////////////////////////////////
	
	//////////////////////////////////////////////////
	///SPEED UP//////////////////////////////////////
	///
	public GameObject SpeedUp;
	/// <summary>
	/// Scaled seconds since the last speed-up banner was shown; the banner hides at 1.2.
	/// </summary>
	public float TimerSpeedUp;
	public bool SpeedUpOK;
	public bool AddLife;
	/// <summary>
	/// Score at which the last life was granted; starts at 0, so the first grant at 20 goes
	/// through.
	/// </summary>
	private float ScoreAddLife;
	public GameObject FeedbackLife1;
	public GameObject FeedbackLife2;
	public GameObject FeedbackLife3;

	//////////////////////////////////////////////////


	/////////////////////////////////
	///HUB-DEBUT
	public string HUB;
	public bool TouchOK;


	/////////////////////////////////////////////////
	//Update//////////////////////////////
	void Update () {

		/////////////////////////////////////////
		//SCORE NIVEAU/////////////
		if(Score >= 0 && Score < 5){
			SpawnerMob_Tempo_1.SetActive(true);
		}
		// The banner fires at 5, 15, 25, 40 and 50. Its timer is reset every frame Score sits on
		// the threshold, so it holds at about one deltaTime and the 1.2 countdown only runs once
		// Score moves on.
		if(Score == 5){
			SpeedUp.SetActive(true);
			SpeedUpOK = true;
			TimerSpeedUp = 0;
		}


		if(Score >= 5 && Score < 15){
			Destroy(SpawnerMob_Tempo_1);
			SpawnerMob_Tempo_2.SetActive(true);
		}
		if(Score == 15){
			SpeedUp.SetActive(true);
			SpeedUpOK = true;
			TimerSpeedUp = 0;
		}


		if(Score >= 15 && Score < 25){
			Destroy(SpawnerMob_Tempo_2);
			SpawnerMob_Tempo_3.SetActive(true);
		}
		if(Score == 20){
			// AddLife is raised on every frame that Score stays at 20, 40 or 60, but only the first
			// raise at a score adds a life; the clamp at 4 below pulls it back to 3.
			AddLife = true;
			FeedbackLife1.SetActive(true);
		}
		if(Score == 25){
			SpeedUp.SetActive(true);
			SpeedUpOK = true;
			TimerSpeedUp = 0;
		}


		if(Score >= 25 && Score < 40){
			Destroy(SpawnerMob_Tempo_3);
			SpawnerMob_Tempo_4.SetActive(true);
		}
		if(Score == 40){
			SpeedUp.SetActive(true);
			SpeedUpOK = true;
			TimerSpeedUp = 0;
			FeedbackLife2.SetActive(true);
			AddLife = true;
		}


		if(Score >= 40 && Score < 50){
			Destroy(SpawnerMob_Tempo_4);
			SpawnerMob_Tempo_5.SetActive(true);
		}
		if(Score == 50){
			SpeedUp.SetActive(true);
			SpeedUpOK = true;
			TimerSpeedUp = 0;
		}


		if(Score == 60){
			FeedbackLife3.SetActive(true);
			AddLife = true;
		}
		//////////////////////////////////////

		if(AddLife){
			if(ScoreAddLife != Score)
				life++;
			ScoreAddLife = Score;
			AddLife = false;
		}


		//// SpeedUp Timer///
		if( SpeedUpOK)
		{
			TimerSpeedUp += Time.deltaTime;
		}
		// Checked even when SpeedUpOK is false; the timer then keeps its last value, so the banner
		// is switched off again each frame until the next threshold resets it.
		if(TimerSpeedUp >= 1.2)
		{
			SpeedUp.SetActive(false);
			SpeedUpOK = false;
		}
		/////




		///////////////////////////////////////////////
		//ELIMINER DOUBLE COMBO UI E1 E2//////////////////////////
		if(Time.timeScale == 1){
			Destroy(ComboE2);
		}



		////////////////////////////////////////
		/////Bonus D'attaque///////////////////
		if(countComboE2 == 3){
			Score ++;
			Spawn_Destroy_Enemy_2();
			countComboE2 = 0;
			}
		if(countComboE8 == 5){
			Score ++;
			Spawn_Destroy_Enemy_2();
			countComboE8 = 0;
		}


		///////////////////////////////////////////////
		//LIFE//////////////////////////
		if(life<=0){
			Application.LoadLevel("GameOver");
			Life_1.SetActive(false);
			Life_2.SetActive(false);
			Life_3.SetActive(false);
		}
		if(life==1){
			Life_1.SetActive(true);
			Life_2.SetActive(false);
			Life_3.SetActive(false);
		}
		if(life==2){
			Life_1.SetActive(true);
			Life_2.SetActive(true);
			Life_3.SetActive(false);
		}
		if(life==3){
			Life_1.SetActive(true);
			Life_2.SetActive(true);
			Life_3.SetActive(true);
		}
		if(life==4){
			life = 3;
		}
		/////////////////////////////////////////////



		/////////////////////////////////////////
		//SPAWN//////////////////////////
		if(GOSpawn)
		{
			Spawn_Combos();
			GOSpawn = false;
		}
		if(GOSpawnE2)
			{
				SpawnE2_Combos();
				GOSpawnE2 = false;
			}
		if(GOSpawnE3)
			{
				SpawnE3_Combos();
				GOSpawnE3 = false;
			}
		///////////////////////////////////////>
				

		
		////////////////////////////////////
		//COMBOS//////////////////////////
		if (Input.GetMouseButtonDown (0)) {
			// Press stores the start point and release ends the gesture; any counted swipe clears
			// touching, so one press gives at most one note.
			enterPosition = Input.mousePosition;
			touching = true;
		}
		if (Input.GetMouseButtonUp (0)) {
			touching = false;
			threw = false;
		}
		// FindWithTag returns a single object per tag, so each note tag and the Combo tag need a
		// single object in the scene for the checks to read the current combo.
		ComboE2 = GameObject.FindWithTag ("ComboE2");
		Note_1 = GameObject.FindWithTag ("Note_1");
		Note_2 = GameObject.FindWithTag ("Note_2");
		Note_3 = GameObject.FindWithTag ("Note_3");
		Note_4 = GameObject.FindWithTag ("Note_4");
		Combo = GameObject.FindWithTag ("Combo");
		Enemy = GameObject.FindGameObjectWithTag ("Enemy");

		// Half-width in degrees of each direction sector. The sectors meet on the diagonals, and
		// because the tests use <, a drag at exactly 45° matches none and is checked again next
		// frame.
		float angle = 45;
		if (touching && TouchOK) {


			if (Vector3.Angle (Input.mousePosition - enterPosition, Vector3.up) < angle) {
		
				// Incremented before matching, so swipe n sees Note_counter == n; from 0 the first
				// swipe makes it 1 and is judged against Note_1.
				Note_counter++;


				// A matching arrow name gives OK and a ShakeScript shake using the three shake
				// fields; any of the other three arrow names gives FAIL and costs one life. A name
				// that is none of the four arrows gives neither, but the counter has still
				// advanced.
				if (Note_counter == 1 && Note_1.name == "Arrow_Up") {
					Debug.Log ("OK");
					OK_1.SetActive (true);
					Singleton<ShakeScript>.Instance.Shake (shakeSTR, shakeDUR, shakeDECR);

				}
				if (Note_counter == 1) {
					if (Note_1.name == "Arrow_Down" || Note_1.name == "Arrow_Right" || Note_1.name == "Arrow_Left") {
						Debug.Log ("NOPAAAAAA");
						FAIL_1.SetActive (true);
						life--;
					}
				}


				if (Note_counter == 2 && Note_2.name == "Arrow_Up") {
					Debug.Log ("OK");
					OK_2.SetActive (true);
					Singleton<ShakeScript>.Instance.Shake (shakeSTR, shakeDUR, shakeDECR);
				}
				if (Note_counter == 2) {
					if (Note_2.name == "Arrow_Down" || Note_2.name == "Arrow_Right" || Note_2.name == "Arrow_Left") {
						Debug.Log ("NOPAAAAAA");
						FAIL_2.SetActive (true);
						life--;
					}
				}


				if (Note_counter == 3 && Note_3.name == "Arrow_Up") {
					Debug.Log ("OK");
					OK_3.SetActive (true);
					Singleton<ShakeScript>.Instance.Shake (shakeSTR, shakeDUR, shakeDECR);
				}
				if (Note_counter == 3) {
					if (Note_3.name == "Arrow_Down" || Note_3.name == "Arrow_Right" || Note_3.name == "Arrow_Left") {
						Debug.Log ("NOPAAAAAA");
						FAIL_3.SetActive (true);
						life--;
					}
				}


				if (Note_counter == 4 && Note_4.name == "Arrow_Up") {
					Debug.Log ("OK");
					OK_4.SetActive (true);
					Singleton<ShakeScript>.Instance.Shake (shakeSTR, shakeDUR, shakeDECR);
				}
				if (Note_counter == 4) {
					if (Note_4.name == "Arrow_Down" || Note_4.name == "Arrow_Right" || Note_4.name == "Arrow_Left") {
						Debug.Log ("NOPAAAAAA");
						FAIL_4.SetActive (true);
						life--;
					}
				}			

				touching = false;

			}

			else if (Vector3.Angle (Input.mousePosition - enterPosition, Vector3.down) < angle) {
		
				// Same pattern for down, left and right, with the expected name swapped. After
				// four swipes the counter is -1, so a swipe before Spawn_Combos resets it makes it
				// 0 and is judged against no note.
				Note_counter++;

				if (Note_counter == 1 && Note_1.name == "Arrow_Down") {
					Debug.Log ("OK");
					OK_1.SetActive (true);
					Singleton<ShakeScript>.Instance.Shake (shakeSTR, shakeDUR, shakeDECR);
				}
				if (Note_counter == 1) {
					if (Note_1.name == "Arrow_Up" || Note_1.name == "Arrow_Right" || Note_1.name == "Arrow_Left") {
						Debug.Log ("NOPAAAAAA");
						FAIL_1.SetActive (true);
						life--;
					}
				}

				if (Note_counter == 2 && Note_2.name == "Arrow_Down") {
					Debug.Log ("OK");
					OK_2.SetActive (true);
					Singleton<ShakeScript>.Instance.Shake (shakeSTR, shakeDUR, shakeDECR);
				}
				if (Note_counter == 2) {
					if (Note_2.name == "Arrow_Up" || Note_2.name == "Arrow_Right" || Note_2.name == "Arrow_Left") {
						Debug.Log ("NOPAAAAAA");
						FAIL_2.SetActive (true);
						life--;
					}
				}

				if (Note_counter == 3 && Note_3.name == "Arrow_Down") {
					Debug.Log ("OK");
					OK_3.SetActive (true);
					Singleton<ShakeScript>.Instance.Shake (shakeSTR, shakeDUR, shakeDECR);
				}
				if (Note_counter == 3) {
					if (Note_3.name == "Arrow_Up" || Note_3.name == "Arrow_Right" || Note_3.name == "Arrow_Left") {
						Debug.Log ("NOPAAAAAA");
						FAIL_3.SetActive (true);
						life--;
					}
				}

				if (Note_counter == 4 && Note_4.name == "Arrow_Down") {
					Debug.Log ("OK");
					OK_4.SetActive (true);
					Singleton<ShakeScript>.Instance.Shake (shakeSTR, shakeDUR, shakeDECR);
				}
				if (Note_counter == 4) {
					if (Note_4.name == "Arrow_Up" || Note_4.name == "Arrow_Right" || Note_4.name == "Arrow_Left") {
						Debug.Log ("NOPAAAAAA");
						FAIL_4.SetActive (true);
						life = life - 1;
					}
				}			

				touching = false;

			} 

			else if (Vector3.Angle(Input.mousePosition - enterPosition, Vector3.left) < angle ) {
		
				Note_counter++;


				if (Note_counter == 1 && Note_1.name == "Arrow_Left") {
					Debug.Log ("OK");
					OK_1.SetActive (true);
					Singleton<ShakeScript>.Instance.Shake (shakeSTR, shakeDUR, shakeDECR);
				}
				if (Note_counter == 1) {
					if (Note_1.name == "Arrow_Up" || Note_1.name == "Arrow_Right" || Note_1.name == "Arrow_Down") {
						Debug.Log ("NOPAAAAAA");
						FAIL_1.SetActive (true);
						life--;
					}
				}


				if (Note_counter == 2 && Note_2.name == "Arrow_Left") {
					Debug.Log ("OK");
					OK_2.SetActive (true);
					Singleton<ShakeScript>.Instance.Shake (shakeSTR, shakeDUR, shakeDECR);
				}
				if (Note_counter == 2) {
					if (Note_2.name == "Arrow_Up" || Note_2.name == "Arrow_Right" || Note_2.name == "Arrow_Down") {
						Debug.Log ("NOPAAAAAA");
						FAIL_2.SetActive (true);
						life--;
					}
				}

				if (Note_counter == 3 && Note_3.name == "Arrow_Left") {
					Debug.Log ("OK");
					OK_3.SetActive (true);
					Singleton<ShakeScript>.Instance.Shake (shakeSTR, shakeDUR, shakeDECR);
				}
				if (Note_counter == 3) {
					if (Note_3.name == "Arrow_Up" || Note_3.name == "Arrow_Right" || Note_3.name == "Arrow_Down") {
						Debug.Log ("NOPAAAAAA");
						FAIL_3.SetActive (true);
						life--;
					}
				}

				if (Note_counter == 4 && Note_4.name == "Arrow_Left") {
					Debug.Log ("OK");
					OK_4.SetActive (true);
					Singleton<ShakeScript>.Instance.Shake (shakeSTR, shakeDUR, shakeDECR);
				}
				if (Note_counter == 4) {
					if (Note_4.name == "Arrow_Up" || Note_4.name == "Arrow_Right" || Note_4.name == "Arrow_Down") {
						Debug.Log ("NOPAAAAAA");
						FAIL_4.SetActive (true);
						life--;
					}
				}			

				touching = false;

			} 

			else if (Vector3.Angle (Input.mousePosition - enterPosition, Vector3.right) < angle) {
		
				Note_counter++;


				if (Note_counter == 1 && Note_1.name == "Arrow_Right") {
					Debug.Log ("OK");
					OK_1.SetActive (true);
					Singleton<ShakeScript>.Instance.Shake (shakeSTR, shakeDUR, shakeDECR);
				}
				if (Note_counter == 1) {
					if (Note_1.name == "Arrow_Up" || Note_1.name == "Arrow_Left" || Note_1.name == "Arrow_Down") {
						Debug.Log ("NOPAAAAAA");
						FAIL_1.SetActive (true);
						life--;
					}
				}

				if (Note_counter == 2 && Note_2.name == "Arrow_Right") {
					Debug.Log ("OK");
					OK_2.SetActive (true);
					Singleton<ShakeScript>.Instance.Shake (shakeSTR, shakeDUR, shakeDECR);
				}
				if (Note_counter == 2) {
					if (Note_2.name == "Arrow_Up" || Note_2.name == "Arrow_Left" || Note_2.name == "Arrow_Down") {
						Debug.Log ("NOPAAAAAA");
						FAIL_2.SetActive (true);
						life--;
					}
				}

				if (Note_counter == 3 && Note_3.name == "Arrow_Right") {
					Debug.Log ("OK");
					OK_3.SetActive (true);
					Singleton<ShakeScript>.Instance.Shake (shakeSTR, shakeDUR, shakeDECR);
				}
				if (Note_counter == 3) {
					if (Note_3.name == "Arrow_Up" || Note_3.name == "Arrow_Left" || Note_3.name == "Arrow_Down") {
						Debug.Log ("NOPAAAAAA");
						FAIL_3.SetActive (true);
						life--;
					}
				}

				if (Note_counter == 4 && Note_4.name == "Arrow_Right") {
					Debug.Log ("OK");
					OK_4.SetActive (true);
					Singleton<ShakeScript>.Instance.Shake (shakeSTR, shakeDUR, shakeDECR);
				}
				if (Note_counter == 4) {
					if (Note_4.name == "Arrow_Up" || Note_4.name == "Arrow_Left" || Note_4.name == "Arrow_Down") {
						Debug.Log ("NOPAAAAAA");
						FAIL_4.SetActive (true);
						life--;
					}
				}			

				touching = false;

			}
		}
		/////////////////////////////////////////////////////



		/////////////////////////////////////////////////////
		//UI COMBOS///////////////////////////////
		Combos = new GameObject[13];
		Combos[0] = Combo1;
		Combos[1] = Combo2;
		Combos[2] = Combo3;
		Combos[3] = Combo4;
		Combos[4] = Combo5;
		Combos[5] = Combo6;
		Combos[6] = Combo7;
		Combos[7] = Combo8;
		Combos[8] = Combo9;
		Combos[9] = Combo10;
		Combos[10] = Combo11;
		Combos[11] = Combo12;
		Combos[12] = Combo13;
		////////


		CombosE2 = new GameObject[10];
		CombosE2[0] = ComboE2_1;
		CombosE2[1] = ComboE2_2;
		CombosE2[2] = ComboE2_3;
		CombosE2[3] = ComboE2_4;
		CombosE2[4] = ComboE2_5;
		CombosE2[5] = ComboE2_6;
		CombosE2[6] = ComboE2_7;
		CombosE2[7] = ComboE2_8;
		CombosE2[8] = ComboE2_9;
		CombosE2[9] = ComboE2_10;

		CombosE3 = new GameObject[10];
		CombosE3[0] = ComboE3_1;
		CombosE3[1] = ComboE3_2;
		CombosE3[2] = ComboE3_3;
		CombosE3[3] = ComboE3_4;
		CombosE3[4] = ComboE3_5;
		CombosE3[5] = ComboE3_6;
		CombosE3[6] = ComboE3_7;
		CombosE3[7] = ComboE3_8;
		CombosE3[8] = ComboE3_9;
		CombosE3[9] = ComboE3_10;
		

		/////////////////////////////////////////
		//POINTEURS COMBO///////////////
		if(Note_counter == 0){
			Pointeur_1.SetActive(true);
			Pointeur_2.SetActive(false);
			Pointeur_3.SetActive(false);
			Pointeur_4.SetActive(false);
		}

		if(Note_counter == 1){
			Pointeur_1.SetActive(false);
			Pointeur_2.SetActive(true);
			Pointeur_3.SetActive(false);
			Pointeur_4.SetActive(false);
		}

		if(Note_counter == 2){
			Pointeur_1.SetActive(false);
			Pointeur_2.SetActive(false);
			Pointeur_3.SetActive(true);
			Pointeur_4.SetActive(false);
		}

		if(Note_counter == 3){
			Pointeur_1.SetActive(false);
			Pointeur_2.SetActive(false);
			Pointeur_3.SetActive(false);
			Pointeur_4.SetActive(true);
		}
		//////////////////////////////////////////
	

		////////////////////////////////////////////
		//DESTROY ENEMY E3///////////
		if(GoDestroyE3)
		{
			Score ++;
			Spawn_Destroy_Enemy_3();
			GoDestroyE3 = false;
		}

		//////////////////////////////////////////
		//DESTROY ENEMY E1 ET SUPPRESSION COMBOS///
		if(Note_counter >= 4)
		{
			Score ++;
			GO_Timer = true;
			Spawn_Destroy_Enemy();
			Note_counter = -1;
		}
		///////////////////////////////
		
		//////////////////////////////////////
		////TIMER GO//////////////////////
		if (GO_Timer) {
			Timer += Time.deltaTime;
		}
		if (!GO_Timer) {
			Timer = 0.0f;
		}
		// Timer uses scaled time, so during the 0.1 slow-motion window this takes about one real
		// second; at timeScale 1 it takes a tenth of a second.
		if (Timer >= 0.1) {
			FAIL_1.SetActive(false);
			FAIL_2.SetActive(false);
			FAIL_3.SetActive(false);
			FAIL_4.SetActive(false);
			OK_1.SetActive(false);
			OK_2.SetActive(false);
			OK_3.SetActive(false);
			OK_4.SetActive(false);
			Destroy(Combo);
			Pointeurs.SetActive(false);
			GO_Timer = false;
		}
		//////////////////////////////
	}
	//////////////////////////
	


	////////////////////////////////////////////////////
	//COLLISION AVEC ENEMY/////////////
	void OnCollisionEnter(Collision collision){
		// Each enemy tag costs one life and sets timeScale back to 1; Enemy also starts the
		// feedback timer, and Enemy_2 also clears the bonus counter and destroys the current
		// ComboE2.
		if(collision.gameObject.tag == "Enemy"){
			life -= 1;
			AttaqueE1.SetActive(true);
			GO_Timer = true;
			Time.timeScale = 1;
		}
		if(collision.gameObject.tag == "Enemy_2"){
			countComboE2 = 0;
			AttaqueE2.SetActive(true);
			Destroy(ComboE2);
			life -= 1; 
			Time.timeScale = 1;
		}
		if(collision.gameObject.tag == "Enemy_3"){
			life -= 1; 
			Time.timeScale = 1;
			AttaqueE1.SetActive(true);
		}
	}
	//////////////////////////////////////////////////



	/////////////////////////////////////////////////
	//SPAWN COMBOS//////////////////////
	void Spawn_Combos(){
		// Shows the pointer group and the first pointer, and sets the counter to 0 so the next
		// swipe is judged against Note_1.
		Pointeurs.SetActive(true);
		Pointeur_1.SetActive(true);
		// Integer Random.Range excludes the upper bound, so indices run from 0 to Length-1.
		int spawnPointIndex = Random.Range (0, spawnPoint.Length);
		Instantiate (Combos [Random.Range (0, Combos.Length)], spawnPoint[spawnPointIndex].position, spawnPoint [spawnPointIndex].rotation);
		Note_counter = 0;
	}

	void SpawnE2_Combos()
	{
		// The index is drawn from spawnPoint's length but used on spawnPointE2, so that array
		// needs at least as many entries.
		int spawnPointIndex = Random.Range (0, spawnPoint.Length);
		Instantiate (CombosE2 [Random.Range (0, CombosE2.Length)], spawnPointE2[spawnPointIndex].position, spawnPointE2 [spawnPointIndex].rotation);
	}

	void SpawnE3_Combos()
	{
		int spawnPointIndex = Random.Range (0, spawnPoint.Length);
		Instantiate (CombosE3 [Random.Range (0, CombosE3.Length)], spawnPoint[spawnPointIndex].position, spawnPoint [spawnPointIndex].rotation);
	}
	//////////////////////////////////





	////////////////////////
	///DESTROY ENEMY/////////////
	void Spawn_Destroy_Enemy(){
		// The index comes from spawnPoint's length but reads spawnPointDestroy, so that array must
		// be at least as long; the same holds for the two helpers below.
		int spawnPointIndex = Random.Range (0, spawnPoint.Length);
		Instantiate (Destroy_Enemy, spawnPointDestroy[spawnPointIndex].position, spawnPointDestroy [spawnPointIndex].rotation);
	}
	void Spawn_Destroy_Enemy_2()
	{
		int spawnPointIndex = Random.Range (0, spawnPoint.Length);
		Instantiate (Destroy_Enemy_2, spawnPointDestroy[spawnPointIndex].position, spawnPointDestroy [spawnPointIndex].rotation);
	}
	void Spawn_Destroy_Enemy_3()
	{
		int spawnPointIndex = Random.Range (0, spawnPoint.Length);
		Instantiate (Destroy_Enemy_3, spawnPointDestroy[spawnPointIndex].position, spawnPointDestroy [spawnPointIndex].rotation);
	}
	/////////////////////////
}
