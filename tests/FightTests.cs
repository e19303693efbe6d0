/*
 * Tests of the fight scene: each loads Scene02, drives the game's handlers through the GameTest
 * helpers, advances simulated time with Engine.Run or Engine.Frame, and checks positions, health,
 * texts and animator states. Tap calls a handler and then runs one frame, so a tapped change is
 * already visible to the next assert. Zombies come from SpawnRight and SpawnLeft, which place a
 * zombie3 clone at the right or left spawner. Button, store and player scripts are reached through
 * shared helpers, and static counters such as Player_Health and zombie_counter_INT are set
 * directly to reach edge cases quickly.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FightTests : GameTest
{
    /// <summary>
    /// Read fresh on each use, so it always gives the player's current x.
    /// </summary>
    float PlayerX => Find("player").transform.position.x;

    [Fact]
    public void DirectionButtonsWalkAndTurnThePlayer()
    {
        Load("Scene02");
        Tap(Buttons.OnEnterRight);
        Engine.Run(1);
        // The player starts at x -9 and walks 5 units a second. The expected shift, 5 * 1.02, is a
        // little over the one second run because the frame that Tap runs also moves the player.
        Assert.Equal(-9 + 5 * 1.02f, PlayerX, 3);
        Assert.True(Get<player_animation_script>("player").Direction_Right);
        Tap(Buttons.OnExitRight);
        float stopped = PlayerX;
        Engine.Run(1);
        // Once the button is released, a whole second passes with no movement at all.
        Assert.Equal(stopped, PlayerX);
        Tap(Buttons.OnEnterLeft);
        Engine.Run(1);
        Assert.Equal(stopped - 5 * 1.02f, PlayerX, 3);
        Assert.True(Get<player_animation_script>("player").Direction_Left);
    }

    [Fact]
    public void FightButtonStrikesForATenthOfASecondInTheFacedDirection()
    {
        Load("Scene02");
        Tap(Buttons.OnEnterLeft);
        Tap(Buttons.OnExitLeft);
        Tap(Buttons.OnEnterFIGHT);
        Assert.Equal(1, Buttons.onfight_btn);
        // The fight text reflects the flag: 1 while striking, 0 once the strike has ended.
        Assert.Equal("zz:1", Text("fight_text"));
        Assert.Equal("leftfight", Get<Animator>("player").currentState);
        Engine.Run(0.1f);
        Assert.Equal(0, Buttons.onfight_btn);
        Assert.Equal("zz:0", Text("fight_text"));
        Assert.Equal("walkleft", Get<Animator>("player").currentState);
        Tap(Buttons.OnEnterRight);
        Tap(Buttons.OnExitRight);
        Tap(Buttons.OnEnterFIGHT);
        Assert.Equal("rightfight", Get<Animator>("player").currentState);
        Engine.Run(0.1f);
        Assert.Equal("idle", Get<Animator>("player").currentState);
    }

    [Fact]
    public void ZombiesWalkAtThePlayerFromTheirSide()
    {
        Load("Scene02");
        Zombies right = SpawnRight();
        Zombies left = SpawnLeft();
        Assert.Equal("walkleft", right.m_Animator.currentState);
        Assert.Equal("idle", left.m_Animator.currentState);
        Engine.Run(1);
        // The right spawner places zombies at x -2 and the left one at -16, so both have moved
        // toward the player, who stands at -9.
        Assert.True(right.transform.position.x < -2.5f);
        Assert.True(left.transform.position.x > -15.5f);
        Assert.Equal(-0.25f, right.transform.position.y);
    }

    [Fact]
    public void FightingZombieLosesHealthAndDiesForCoins()
    {
        Load("Scene02");
        Zombies zombie = SpawnRight();
        Engine.Run(3);
        // After three seconds the zombie has stopped at -8, one unit to the right of the player,
        // who is still at -9.
        Assert.Equal(-8, zombie.transform.position.x, 3);
        Assert.Equal(16, zombie.Zombiehealth);
        Tap(Buttons.OnEnterFIGHT);
        Engine.Run(0.1f);
        Assert.Equal(11, zombie.Zombiehealth);
        // One strike takes 5 of the 16 health, and the bar shows the remainder: 11/16 = 0.6875.
        Assert.Equal(11 / 16f, zombie.FILL.fillAmount, 4);
        Assert.True(zombie.system.isPlaying);
        // From 11 health, at 5 per strike, three more strikes (6, 1, -4) destroy the zombie. The
        // cap of 10 stops the loop if the zombie never dies.
        for (int tap = 0; tap < 10 && Engine.Objects.Contains(zombie.gameObject); tap++)
        {
            Tap(Buttons.OnEnterFIGHT);
            Engine.Run(0.1f);
        }
        Assert.DoesNotContain(zombie.gameObject, Engine.Objects);
        Assert.Equal(400, Store.GAMEBALANCE_INT);
        // The coin text puts a space before the number.
        Assert.Equal(" 400", Text("round_coins_text"));
        Assert.Equal(1, Buttons.zombie_counter_INT);
    }

    [Fact]
    public void AfterTwoThousandHitsEachHitAlsoTakesTheSwordPower()
    {
        Load("Scene02");
        Zombies zombie = SpawnRight();
        Engine.Run(3);
        zombie.Zombiehealth = 100;
        // The next strike is the 2000th, so its damage becomes 5 * (1 + 2) = 15, leaving 85.
        zombie.PlayerkickCount = 1999;
        Tap(Buttons.OnEnterFIGHT);
        Engine.Run(0.1f);
        Assert.Equal(100 - 5 * (1 + 2), zombie.Zombiehealth);
    }

    [Fact]
    public void ZombieLosesHealthOnlyWhileFacingTheFightingPlayer()
    {
        Load("Scene02");
        Zombies zombie = SpawnRight();
        Tap(Buttons.OnEnterLeft);
        Tap(Buttons.OnExitLeft);
        Engine.Run(3);
        Tap(Buttons.OnEnterFIGHT);
        Engine.Run(0.1f);
        // The player faces left while the zombie attacks from the right, so the strike misses,
        // while zombie contact has already taken some health.
        Assert.Equal(16, zombie.Zombiehealth);
        Assert.True(Player.Player_Health < 900);
        zombie.transform.position = new Vector3(-16, -0.25f, 0);
        // The zombie is moved to the left of the player and turned by the left-spawn call, so it
        // walks right and faces the player.
        zombie.SpawnLEFT();
        Engine.Run(3);
        Assert.True(zombie.Direction_Right);
        Tap(Buttons.OnEnterFIGHT);
        Engine.Run(0.1f);
        Assert.Equal(11, zombie.Zombiehealth);
    }

    [Fact]
    public void ZombieContactTakesPlayerHealthEachStep()
    {
        Load("Scene02");
        SpawnRight();
        Engine.Run(3);
        int before = Player.Player_Health;
        Assert.True(before < 900);
        Engine.Run(1);
        // Continuous contact costs exactly 50 health per second.
        Assert.Equal(before - 50, Player.Player_Health);
    }

    [Theory]
    [InlineData(480, 0)]
    [InlineData(479, 1)]
    [InlineData(359, 2)]
    [InlineData(239, 3)]
    [InlineData(119, 4)]
    [InlineData(-1, 5)]
    public void HeartsGoAtEachThreshold(int health, int gone)
    {
        Load("Scene02");
        Player.Player_Health = health;
        Engine.Frame();
        // Hearts are lost from h1 upward. For example, at 359 health gone is 2, so h1 and h2 are
        // off and h3 to h5 stay on.
        for (int heart = 1; heart <= 5; heart++) Assert.Equal(heart > gone, Active("h" + heart));
    }

    [Fact]
    public void TenthAndTwentiethKillShowTheBonusHeartAndHealThePlayer()
    {
        Load("Scene02");
        var healedAt = new System.Collections.Generic.List<int>();
        for (int kill = 1; kill <= 30; kill++)
        {
            // Each kill starts at 500 health with h1 hidden, so a heal is seen only when the
            // counter restores both 900 health and h1. That happens on kills 10 and 20, not on 30.
            Player.Player_Health = 500;
            Player.heart1.SetActive(false);
            Buttons.ZombieCounter();
            if (Player.Player_Health == 900 && Active("h1")) healedAt.Add(kill);
        }
        Assert.Equal(new[] { 10, 20 }, healedAt);
        Assert.Equal(": 30", Text("kill_counter_text"));
        Assert.True(Active("bonus_heart"));
        Engine.Run(5);
        Assert.False(Active("bonus_heart"));
        // After the player has died, a tenth kill still brings the player back, active, at 900.
        Player.Player_Health = -1;
        Engine.Frame();
        Buttons.zombie_counter_INT = 9;
        Buttons.ZombieCounter();
        Assert.True(Active("player"));
        Assert.Equal(900, Player.Player_Health);
    }

    [Fact]
    public void FullBlastChargeExplodesEveryZombie()
    {
        Load("Scene02");
        explosion_btn charge = Get<explosion_btn>("ExPLOSION_Button_BLG");
        Zombies zombie = SpawnRight();
        Engine.Run(5.05f);
        Assert.Equal("50%", Text("blast_percent"));
        // At 5.05 seconds the bar stands at 0.506 while the text reads 50%. The blast button stays
        // hidden until the charge is full.
        Assert.Equal(0.506f, Get<Image>("blast_bar").fillAmount, 3);
        Assert.False(Active("blast_button"));
        // Tapping before the charge is full shows no boom image.
        Tap(charge.ResetTimer);
        Assert.False(Active("boom_img"));
        Engine.Run(5);
        Assert.True(Active("blast_button"));
        Tap(charge.ResetTimer);
        Assert.True(Active("boom_img"));
        Assert.False(Active("blast_button"));
        Assert.Equal("boomcountdown", Playing("ExPLOSION_Button_BLG"));
        Engine.Run(1);
        Assert.False(Active("boom_img"));
        // Two seconds after the tap (1 + 1.04) the explosion has gone off and the zombie's
        // explosion object is showing. One more second later, the zombie is gone and counted as a
        // kill.
        Engine.Run(1.04f);
        Assert.True(charge.progress_Done);
        Assert.Equal("explosion_mp3", Playing("ExPLOSION_Button_BLG"));
        Assert.True(zombie.ExpAnimator.activeSelf);
        Engine.Run(1);
        Assert.DoesNotContain(zombie.gameObject, Engine.Objects);
        Assert.Equal(1, Buttons.zombie_counter_INT);
    }

    [Fact]
    public void KillAllButtonExplodesEveryZombieForTwoSeconds()
    {
        Load("Scene02");
        Zombies first = SpawnRight();
        Zombies second = SpawnLeft();
        Engine.Run(0.5f);
        Tap(Buttons.KillAllZombies_btn);
        Assert.Equal("explosion_mp3", Playing("script_manager"));
        Assert.True(Buttons.Kill_All_Zombies);
        // The kill-all button sets both zombies exploding at once. Within a second they are gone
        // and counted, and the flag clears by the second second.
        Assert.True(first.ExpAnimator.activeSelf && second.ExpAnimator.activeSelf);
        Engine.Run(1);
        Assert.DoesNotContain(Engine.Objects, go => go.tag == "zombie");
        Assert.Equal(2, Buttons.zombie_counter_INT);
        Engine.Run(1);
        Assert.False(Buttons.Kill_All_Zombies);
    }

    [Fact]
    public void ZombiesGoOnGameOverAndBelowTheGround()
    {
        Load("Scene02");
        Zombies standing = SpawnRight();
        Zombies falling = SpawnRight();
        // A zombie that falls below y -100 is removed within one frame, while the one on the
        // ground stays.
        falling.transform.position = new Vector3(-2, -101, 0);
        Engine.Frame();
        Assert.DoesNotContain(falling.gameObject, Engine.Objects);
        Assert.Contains(standing.gameObject, Engine.Objects);
        Tap(Store.GameOverON);
        Engine.Frame();
        Assert.DoesNotContain(standing.gameObject, Engine.Objects);
    }
}
