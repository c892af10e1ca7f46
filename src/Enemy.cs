using UnityEngine;


public class Enemy : MonoBehaviour 
{

	private GameObject player;
	public float speed;
	public float chaseDistance;
	public float attackRate;
	private float currentTime;
	public Color[] healthColors;
	public Renderer[] rends;
	
	
	public bool StopDistance = true;
	private GameObject GOController;




	public Transform[] spawnPoint; // Array of spawn locations.
	public float spawnTime; // How long between each spawn.


	/// <summary>
	/// Destroys the Destroy_Enemy object that collided. Either hit also closes the swipe window and
	/// restores normal speed before removing this enemy.
	/// </summary>
	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.tag == "Destroy_Enemy"){
			GOController.GetComponent<Controller>().TouchOK = false;
			Time.timeScale = 1;
			speed = 0;
			Destroy(collision.gameObject);
			Destroy(gameObject);
		}
		if(collision.gameObject.tag == "Destroy_all_enemy"){
			GOController.GetComponent<Controller>().TouchOK = false;
			Time.timeScale = 1;
			Destroy(gameObject);
		}
	}

	// Update is called once per frame
	void Update () 
	{
		// Player and controller are looked up by tag every frame. Both must exist in the scene and
		// carry those tags.
		player = GameObject.FindWithTag("Player");
		GOController = GameObject.FindGameObjectWithTag("Controller");
		// currentTime is never raised in the code shown, so the range check runs on every frame.
		if (currentTime <= 0)
		{
			CheckForPlayer();
		}
		else
		{
			currentTime -= Time.deltaTime;
			
			
		}

		// Moves toward the player along local left at speed units per second of scaled time, so it
		// slows to a tenth while the combo is open.
		transform.Translate(Vector3.left * Time.deltaTime * speed);
	}
	
	
	
	private void CheckForPlayer()
	{
		float distanceFromPlayer = Vector3.Distance(transform.position, player.transform.position);
		
		// StopDistance makes this fire once per enemy. It opens the swipe window, asks for a
		// combo, and slows time to 0.1 so the player has time to answer.
		if (distanceFromPlayer < chaseDistance && StopDistance == true)
		{
			GOController.GetComponent<Controller>().TouchOK = true;
			GOController.GetComponent<Controller>().GOSpawn = true;
			Time.timeScale = 0.1f;
			StopDistance = false;
			
		}
	}
	
	private void OnDrawGizmos()
	{
		Gizmos.color = Color.yellow;
		// Editor-only ring showing the range that triggers the combo and the slow motion.
		Gizmos.DrawWireSphere(transform.position, chaseDistance);
	}
}
