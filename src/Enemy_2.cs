/*
 * Moves the enemy left each frame, and the first time the player comes within chaseDistance it
 * flags the controller and slows time to a tenth. Hitting a destroying tag restores normal time
 * and removes the enemy.
 */
using UnityEngine;


public class Enemy_2 : MonoBehaviour
{
    GameObject player;
    public float speed;
    public float chaseDistance;
    public float attackRate;
    float currentTime;
    public Color[] healthColors;
    public Renderer[] rends;
    /// <summary>
    /// Cleared after the first close approach, so the slowdown and controller flag happen once per
    /// enemy.
    /// </summary>
    public bool StopDistance = true;
    GameObject GOController;

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Destroy_Enemy_2")
        {
            // Undoes the 0.1 timeScale set in CheckForPlayer.
            Time.timeScale = 1f;
            speed = 0;
            Destroy(collision.gameObject);
            Destroy(this.gameObject);
        }

        if (collision.gameObject.tag == "Destroy_all_enemy")
        {
            Time.timeScale = 1f;
            Destroy(this.gameObject);
        }
    }
    void Update()
    {
        // Looked up every frame; CheckForPlayer needs both objects to exist.
        player = GameObject.FindWithTag("Player");
        GOController = GameObject.FindGameObjectWithTag("Controller");

        if (currentTime <= 0)
        {
            CheckForPlayer();
        }
        else
        {
            currentTime -= Time.deltaTime;
        }

        // Scaled by deltaTime, so movement also slows while timeScale is 0.1.
        transform.Translate(Vector3.left * Time.deltaTime * speed);

    }

    void CheckForPlayer()
    {
        float distance = Vector3.Distance(transform.position, player.transform.position);

        if(distance<chaseDistance && StopDistance == true)
        {
            GOController.GetComponent<Controller>().GOSpawnE2 = true;
            Time.timeScale = 0.1f;
            StopDistance = false;
        }
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireSphere(transform.position, chaseDistance);
    }
}
