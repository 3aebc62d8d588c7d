/*
 * Tells the character's movement script when its feet land on this platform and when its side
 * colliders touch or leave it, and hides the platform once the feet leave it; Death turns the
 * children of its platforms object back on.
 */
using UnityEngine;

public class Platforms : MonoBehaviour
{
    private float time_Check_Jump = 0.05f;
    private float last_Collision;

    // Start is called before the first frame update
    void Start()
    {
        ResetLastCollisionTime();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        // Time builds up over every staying collider, so Landed is re-sent only after more than
        // 0.05 seconds have built up, not on each call.
        last_Collision += Time.deltaTime;
        if(last_Collision > time_Check_Jump)
        {
            if (collision.gameObject.tag == "Player_Feet")
            {
                collision.gameObject.GetComponentInParent<Deplacement_Perso>().Landed();
            }
            last_Collision = 0f;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player_Feet")
        {
            collision.gameObject.GetComponentInParent<Deplacement_Perso>().Landed();
        }
        if (collision.gameObject.tag == "Player_R")
        {
            collision.gameObject.GetComponentInParent<Deplacement_Perso>().Hit_Wall_Right();
        }
        if (collision.gameObject.tag == "Player_L")
        {
            collision.gameObject.GetComponentInParent<Deplacement_Perso>().Hit_Wall_Left();
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player_Feet")
        {
            // Resetting before hiding means the first Stay after reactivation sends Landed at
            // once.
            ResetLastCollisionTime();
            this.gameObject.SetActive(false);
        }
        if (collision.gameObject.tag == "Player_R")
        {
            collision.gameObject.GetComponentInParent<Deplacement_Perso>().Quit_Wall_Right();
        }
        if (collision.gameObject.tag == "Player_L")
        {
            collision.gameObject.GetComponentInParent<Deplacement_Perso>().Quit_Wall_Left();
        }
    }

    private void ResetLastCollisionTime()
    {
        // Starts just past the threshold, e.g. 0.06 > 0.05.
        last_Collision = time_Check_Jump + .01f;
    }
}
