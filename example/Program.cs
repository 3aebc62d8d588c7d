/*
 * Reads commands from standard input until it ends and runs each one against a single Level. After
 * every command that worked, it prints the Player's position, velocity, horizontal acceleration
 * and active platforms.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// The invariant culture makes float.Parse take a dot as the decimal point.
CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
Level level = new Level();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        if (words[0] == "run") level.Run(int.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3]));
        else level.Trigger(words[0], words[1], words[2]);
    }
    catch (TargetInvocationException e)
    {
        Console.WriteLine("error in a script: " + e.InnerException.Message);
    }
    catch (Exception)
    {
        Console.WriteLine("can't read: " + line + " (run N H J, or enter|stay|exit OBJECT COLLIDER)");
        continue;
    }
    Deplacement_Perso perso = level.player.GetComponent<Deplacement_Perso>();
    string active = string.Join(" ", level.objects.Values.Where(o => o.GetComponent<Platforms>() != null && o.activeSelf).Select(o => o.name));
    Console.WriteLine($"Player {level.player.transform.position} velocity {level.player.GetComponent<Rigidbody2D>().velocity} acc_Dep_Hori {perso.acc_Dep_Hori:F2} active: {active}");
}
