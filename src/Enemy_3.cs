/*
 * Moves an enemy left at speed units per scaled second. The first frame it comes within
 * chaseDistance of the Player, it sets Controller's GOSpawnE3 and slows time to a tenth;
 * StopDistance then stays false in this script, so that happens once. Touching anything tagged
 * Destroy_Enemy_3 removes it and that object, and anything tagged Destroy_all_enemy removes it;
 * both set time back to normal.
 */
using UnityEngine;


public class Enemy_3 : MonoBehaviour
{
    GameObject player;
    public float speed;
    public float chaseDistance;
    public bool StopDistance = true;
    GameObject GOController;

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Destroy_Enemy_3")
        {
            Time.timeScale = 1f;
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
        player = GameObject.FindWithTag("Player");
        GOController = GameObject.FindGameObjectWithTag("Controller");

        if (StopDistance == true)
        {
            CheckForPlayer();
        }

        transform.Translate(Vector3.left * Time.deltaTime * speed);

    }

    void CheckForPlayer()
    {
        float distance = Vector3.Distance(transform.position, player.transform.position);

        // Fires once per enemy: asks Controller for a tap counter and slows time for the answer.
        if(distance<chaseDistance)
        {
            GOController.GetComponent<Controller>().GOSpawnE3 = true;
            Time.timeScale = 0.1f;
            StopDistance = false;
        }
    }
}
