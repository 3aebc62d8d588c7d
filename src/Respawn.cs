using UnityEngine;

public class Respawn : MonoBehaviour
{
    private Transform respawn_Point;

    // Start is called before the first frame update
    void Start()
    {
        // Marker at the start position, so respawning works before any Spawn trigger is touched.
        respawn_Point = new GameObject("Respawn_Point").transform;
        respawn_Point.position = this.gameObject.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Respawn_Char()
    {
        this.gameObject.transform.position = respawn_Point.position;
        this.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0f,0f);
    }

    public void Change_Respawn_Point(Transform point)
    {
        // Stores the Transform itself, so moving that object also moves the respawn point.
        respawn_Point = point;
    }
}
