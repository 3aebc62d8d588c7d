using UnityEngine;

public class Spawn : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            // Touching this object makes its transform the player's respawn point.
            collision.gameObject.GetComponentInParent<Respawn>().Change_Respawn_Point(this.gameObject.transform);
        }
    }
}
