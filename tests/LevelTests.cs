/*
 * Exercises the scripts through Level: each test steps frames with fixed inputs and sends trigger
 * messages by hand, then checks the Player's velocity, position and acceleration and the
 * platforms' active flags. xUnit builds a new instance, and so a new Level, for each test.
 */
using UnityEngine;
using Xunit;

//One class: the tests run one after another, as Time and Input are shared
public class LevelTests
{
    private Level level = new Level();

    private Deplacement_Perso Perso { get { return level.player.GetComponent<Deplacement_Perso>(); } }
    private Vector2 Velocity { get { return level.player.GetComponent<Rigidbody2D>().velocity; } }

    [Fact]
    public void Run_AcceleratesUpToMax_ThenBackToZero()
    {
        level.Run(30, 1f, 0f);
        Assert.Equal(Perso.max_Acc_Dep_Hori, Perso.acc_Dep_Hori);
        Assert.Equal(Perso.max_Acc_Dep_Hori / 60f, Velocity.x, 3);
        Assert.True(level.player.transform.position.x > 2f);

        level.Run(10, 0f, 0f);
        Assert.Equal(0f, Perso.acc_Dep_Hori);

        //A small input, under the dead zone, slows down too
        level.Run(30, -1f, 0f);
        level.Run(10, -0.05f, 0f);
        Assert.Equal(0f, Perso.acc_Dep_Hori);
    }

    [Fact]
    public void Jump_OnlyWhenLanded_HoldingAddsToIt()
    {
        level.Run(1, 0f, 1f);
        float first = Velocity.y;
        Assert.True(first > 0f);
        level.Run(5, 0f, 1f);
        Assert.True(Velocity.y > first);

        // One frame with jump released, then pressing again while airborne must leave the vertical
        // velocity as it was.
        level.Run(1, 0f, 0f);
        float before = Velocity.y;
        level.Run(1, 0f, 1f);
        Assert.Equal(before, Velocity.y);

        // Feet entering a platform land the Player, so the next jump starts over from the same
        // first value.
        level.Trigger("enter", "Platform1", "Player_Feet");
        level.Run(1, 0f, 1f);
        Assert.Equal(first, Velocity.y);
    }

    [Fact]
    public void Platforms_LandTheFeet_VanishOnceLeft_AndStopAtWalls()
    {
        level.Run(5, 0f, 1f);
        level.Run(1, 0f, 0f);
        // A stay contact lands the feet just as an enter does.
        level.Trigger("stay", "Platform2", "Player_Feet");
        level.Run(1, 0f, 1f);
        Assert.Equal(4.1f, Velocity.y, 3);

        level.Trigger("exit", "Platform2", "Player_Feet");
        Assert.False(level.objects["Platform2"].activeSelf);
        Assert.True(level.objects["Platform1"].activeSelf);

        // A contact on the right blocks rightward input and one on the left blocks leftward input.
        // Each holds the acceleration at zero until that contact ends.
        level.Trigger("enter", "Platform1", "Player_R");
        level.Run(10, 1f, 0f);
        Assert.Equal(0f, Perso.acc_Dep_Hori);
        level.Trigger("enter", "Platform1", "Player_L");
        level.Run(10, -1f, 0f);
        Assert.Equal(0f, Perso.acc_Dep_Hori);

        level.Trigger("exit", "Platform1", "Player_R");
        level.Run(10, 1f, 0f);
        Assert.True(Perso.acc_Dep_Hori > 0f);
    }

    [Fact]
    public void Checkpoint_OnlyThePlayerMakesItTheRespawnPoint()
    {
        // Feet reaching Spawn do not make it the checkpoint, so Death still returns the Player to
        // x 0.
        level.Trigger("enter", "Spawn", "Player_Feet");
        level.Trigger("enter", "Death", "Player");
        Assert.Equal(0f, level.player.transform.position.x);

        level.Trigger("enter", "Spawn", "Player");
        level.Trigger("enter", "Death", "Player");
        Assert.Equal(10f, level.player.transform.position.x);
    }

    [Fact]
    public void Death_BeforeAnyCheckpoint_RespawnsAtStart_AndBringsPlatformsBack()
    {
        level.Run(30, 1f, 1f);
        level.Trigger("exit", "Platform1", "Player_Feet");
        level.Trigger("exit", "Platform3", "Player_Feet");

        // The Player was never placed, so its start is the origin. Death also clears the velocity
        // and reactivates the platforms left earlier.
        level.Trigger("enter", "Death", "Player");
        Assert.Equal(new Vector3(0f, 0f, 0f), level.player.transform.position);
        Assert.Equal(new Vector2(0f, 0f), Velocity);
        foreach (string name in new[] { "Platform1", "Platform2", "Platform3" })
            Assert.True(level.objects[name].activeSelf);
    }
}
