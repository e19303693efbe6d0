/*
 * Tests of the standalone scripts in Scene03, which the constructor loads before every test. Hold
 * presses a key, runs the given seconds and releases it. Other tests tap a script's handler, or
 * just let time run, and then check positions, fill amounts, active flags and spawned clones.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LooseScriptTests : GameTest
{
    public LooseScriptTests() => Load("Scene03");

    Vector3 At(string name) => Find(name).transform.position;

    [Fact]
    public void DemoBarsFollowThePlusAndMinusKeysWithinRange()
    {
        // The bar starts at 50, and a fifth of a second holding plus raises it to 60.
        Assert.Equal(50, Get<ProgressBar>("bar").BarValue);
        Hold(KeyCode.KeypadPlus, 0.2f);
        Assert.Equal(60, Get<ProgressBar>("bar").BarValue);
        // The circular bar follows the same value, and its fill is value / 100, here 0.6.
        Assert.Equal(0.6f, Get<Image>("bar_circle").fillAmount, 4);
        Hold(KeyCode.KeypadMinus, 2);
        // Two seconds of minus would overshoot, but both bars stop at 0 rather than going
        // negative.
        Assert.Equal(0, Get<ProgressBarCircle>("bar_circle").BarValue);
        Assert.Equal(0, Get<Image>("bar").fillAmount);
    }

    [Fact]
    public void HpTakesFive()
    {
        Tap(Get<test5000>("hp").HP);
        Assert.Equal(95, Get<test5000>("hp").a);
        // Health drops from 100 to 95, and the fill shows a/100 = 0.95.
        Assert.Equal(0.95f, Get<Image>("hp").fillAmount, 4);
    }

    [Fact]
    public void KeysSwitchExplosionsAndWalls()
    {
        // The key is held for exactly one frame.
        Hold(KeyCode.Q, Engine.FrameSeconds);
        Assert.True(Active("explosion1"));
        Assert.False(Active("explosion2"));
        Hold(KeyCode.W, Engine.FrameSeconds);
        Assert.True(Active("wall2"));
        Assert.False(Active("wall1"));
        Hold(KeyCode.E, Engine.FrameSeconds);
        Assert.True(Active("explosion2"));
    }

    [Fact]
    public void ExplosionPushesTaggedCollidersWithinItsRadius()
    {
        Engine.Run(0.5f);
        Assert.False(Exists("physical_explosion"));
        // Half a second after the explosion it has been removed. The crate has been pushed right
        // past 2.5, and the barrel has been given a Rigidbody and lifted above 3.5. The rock and
        // the post get no Rigidbody, and the rock stays at x 8.
        Assert.True(At("crate").x > 2.5f);
        Assert.NotNull(Get<Rigidbody>("barrel"));
        Assert.True(At("barrel").y > 3.5f);
        Assert.Null(Get<Rigidbody>("rock"));
        Assert.Equal(8, At("rock").x);
        Assert.Null(Get<Rigidbody>("post"));
    }

    [Fact]
    public void LightShinesForAboutFourTenthsOfASecond()
    {
        Engine.Run(0.3f);
        // The light's range is 15 at 0.3 seconds and 0 by 0.5 seconds.
        Assert.Equal(15, Get<Light>("lamp").range);
        Engine.Run(0.2f);
        Assert.Equal(0, Get<Light>("lamp").range);
    }

    [Fact]
    public void CThrowsOneShurikenThatFliesRight()
    {
        Hold(KeyCode.C, 1);
        // Holding C for a whole second still throws only one shuriken.
        Assert.Single(Engine.Objects, go => go.name == "shuriken(Clone)");
        Assert.Equal(new Vector2(1, 0), Get<Rigidbody2D>("shuriken(Clone)").velocity);
        // At 1 unit per second the shuriken ends at 0.98, a little short of the full held second.
        // The thrower stays at 0.
        Assert.Equal(0.98f, At("shuriken(Clone)").x, 3);
        Assert.Equal(0, At("thrower").x);
    }

    [Fact]
    public void ChurikenSpawnsAFlippedZombieBesideIt()
    {
        Tap(Get<churiken>("churiken").SpawnRIGHTtPoinT);
        GameObject zombie = Find("zombie(Clone)");
        Assert.Equal(At("churiken"), zombie.transform.position);
        Assert.Same(Find("spawn_area").transform, zombie.transform.parent);
        // The clone takes the churiken's position, becomes a child of spawn_area and gets this
        // fixed scale.
        Assert.Equal(new Vector3(0, 1, 2), zombie.transform.localScale);
    }

    [Fact]
    public void EnemySpawnerSpawnsOneZombieAndHidesTheRightPoint()
    {
        Tap(Get<EnemySpawner>("enemy_spawner").ZombieRandomization);
        // Either of the two prefabs may appear, but exactly one clone is made.
        GameObject[] spawned = Engine.Objects.Where(go => go.name == "zombie(Clone)" || go.name == "zombie1(Clone)").ToArray();
        Assert.Single(spawned);
        Assert.Equal(At("enemy_spawner"), spawned[0].transform.position);
        Assert.False(Active("spawn_right"));
    }

    [Fact]
    public void EnemyFallsUntilBelowTheCamera()
    {
        Engine.Run(1);
        // After one second the enemy has fallen to y -2, and within 1.6 more seconds it has been
        // removed.
        Assert.Equal(-2, At("enemy").y, 3);
        Engine.Run(1.6f);
        Assert.False(Exists("enemy"));
    }

    [Fact]
    public void TestZombieWalksToThePlayerAndStops()
    {
        Engine.Run(1);
        Assert.Equal(-2.94f, At("test_zombie").x, 2);
        Engine.Run(3);
        float stopped = At("test_zombie").x;
        // The test zombie stops somewhere between -10 and -9, and stays there for the following
        // second.
        Assert.InRange(stopped, -10, -9);
        Engine.Run(1);
        Assert.Equal(stopped, At("test_zombie").x);
    }

    [Fact]
    public void ZombieAnimationPlaysTheCalledState()
    {
        Zombie_Animation_Script zombie = Get<Zombie_Animation_Script>("zombie_animation");
        Tap(zombie.walkleft);
        Assert.Equal("walkleft", Get<Animator>("zombie_animation").currentState);
        Tap(zombie.idle);
        Assert.Equal("idle", Get<Animator>("zombie_animation").currentState);
    }

    [Fact]
    public void RightArrowTurnsZ1ADegreeAFrame()
    {
        Hold(KeyCode.RightArrow, 0.2f);
        // At a degree a frame, 0.2 seconds turns z1 by ten degrees on both x and y.
        Assert.Equal(new Vector3(10, 10, 0), Find("z1").transform.eulerAngles);
    }
}
