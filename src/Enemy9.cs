using UnityEngine;

public class Enemy9 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Destroy_Enemy_2")
        {
            // Undo the slow motion that Enemy_2 sets when the player comes near.
            Time.timeScale = 1f;
            Destroy(collision.gameObject);
            Destroy(this.gameObject);
        }

        if (collision.gameObject.tag == "Destroy_all_enemy")
        {
            Destroy(this.gameObject);
        }
    }
    
}
