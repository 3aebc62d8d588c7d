/*
 * Builds a scene in code and drives it: the constructor creates a Player with three child sensors,
 * three platforms under one parent, a Spawn and a Death object, and sends Start only once all of
 * them exist. Run steps frames and Trigger sends single trigger messages, and both reach objects
 * by name through the objects dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

//The host's part: the level as a scene would hold it, its frames and the trigger messages of Unity's physics
public class Level
{
    /// <summary>
    /// Keyed by object name, so a second object with the same name replaces the first in the
    /// dictionary.
    /// </summary>
    public Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    public GameObject player;

    public Level()
    {
        player = Add("Player", null, "Player");
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Deplacement_Perso>();
        player.AddComponent<Respawn>();
        foreach (string name in new[] { "Player_Feet", "Player_R", "Player_L" }) Add(name, player, name);
        // This object is made directly rather than through Add, so it has no Collider2D and only
        // groups the platforms.
        GameObject platforms = new GameObject("Platforms");
        objects["Platforms"] = platforms;
        for (int i = 1; i <= 3; i++) Add("Platform" + i, platforms, "Untagged").AddComponent<Platforms>();
        Add("Spawn", null, "Untagged").AddComponent<Spawn>().transform.position = new Vector3(10f, 0f, 0f);
        Add("Death", null, "Untagged").AddComponent<Death>().platforms_Game_obj = platforms;
        foreach (GameObject obj in objects.Values) obj.SendMessage("Start");
    }

    private GameObject Add(string name, GameObject parent, string tag)
    {
        GameObject obj = new GameObject(name);
        obj.tag = tag;
        obj.AddComponent<Collider2D>();
        if (parent != null) obj.transform.SetParent(parent.transform);
        objects[name] = obj;
        return obj;
    }

    //Frames of 1/60 s: Update on every object, then the Player moved by its velocity
    public void Run(int frames, float horizontal, float jump)
    {
        Input.SetAxis("Horizontal", horizontal);
        Input.SetAxis("Jump", jump);
        for (int i = 0; i < frames; i++)
        {
            // Time.deltaTime is set before Update so the scripts and the position step below use
            // the same 1/60 s. With velocity.x 6, the Player moves 0.1 per frame.
            Time.deltaTime = 1f / 60f;
            foreach (GameObject obj in objects.Values) obj.SendMessage("Update");
            Vector3 position = player.transform.position;
            Vector2 velocity = player.GetComponent<Rigidbody2D>().velocity;
            player.transform.position = new Vector3(position.x + velocity.x * Time.deltaTime, position.y + velocity.y * Time.deltaTime, position.z);
        }
    }

    //enter|stay|exit: OnTriggerEnter2D / OnTriggerStay2D / OnTriggerExit2D sent to obj with collider's Collider2D
    public void Trigger(string contact, string obj, string collider)
    {
        // An unknown contact word throws KeyNotFoundException here, and so does an unknown object
        // name on the next line.
        string message = new Dictionary<string, string> { { "enter", "OnTriggerEnter2D" }, { "stay", "OnTriggerStay2D" }, { "exit", "OnTriggerExit2D" } }[contact];
        objects[obj].SendMessage(message, objects[collider].GetComponent<Collider2D>());
    }
}
