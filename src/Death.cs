using UnityEngine;

public class Death : MonoBehaviour
{
    public GameObject platforms_Game_obj;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //Called when colliding with active collider if character dies
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            // Re-enables every child platform, since each platform deactivates itself once the
            // feet leave it.
            for (int i = 0, j = platforms_Game_obj.transform.childCount; i < j; i++)
            {
                platforms_Game_obj.transform.GetChild(i).gameObject.SetActive(true);
            }
        }
        // Any collider entering this trigger is sent to respawn, not only one tagged Player.
        collision.gameObject.GetComponentInParent<Respawn>().Respawn_Char();
    }
}
