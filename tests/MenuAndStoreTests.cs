/*
 * Tests of the menu scene, the store and round flow of Scene02, and the console front end. They
 * seed PlayerPrefs, where A holds the saved coin balance and B the saved kill total, then tap
 * store, timer and menu handlers and check texts, active pages, timeScale and saved values.
 * Several tests press play and run past the five-second countdown before checking the round. The
 * last test feeds typed commands to Program.Main through a redirected console and reads back the
 * lines it prints.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuAndStoreTests : GameTest
{
    [Fact]
    public void AboutPageOpensAndCloses()
    {
        Load("Scene01");
        Assert.False(Active("about_page"));
        Tap(Get<Scene_change>("menu").OpenAbout);
        Assert.True(Active("about_page"));
        Tap(Get<Scene_change>("menu").CloseAbout);
        Assert.False(Active("about_page"));
    }

    [Fact]
    public void MenuButtonsLoadTheScenes()
    {
        Load("Scene01");
        GameObject menu = Find("menu");
        Tap(menu.GetComponent<Scene_change>().menuescene);
        // Reloading Scene01 replaces the menu object, and Find returns the newest match, so the
        // two are different objects.
        Assert.NotSame(menu, Find("menu"));
        Tap(Get<Scene_change>("menu").gamescene);
        Assert.True(Exists("script_manager"));
        Assert.False(Exists("menu"));
    }

    [Fact]
    public void StorePageShowsSavedTotalsAndSwitchesPages()
    {
        PlayerPrefs.SetInt("A", 500);
        PlayerPrefs.SetInt("B", 7);
        Load("Scene02");
        // The saved totals are shown with a leading space. The store page is open at load, and the
        // round timer stays hidden.
        Assert.Equal(" 500", Text("balance_text"));
        Assert.Equal(" 7", Text("kills_text"));
        Assert.True(Active("Store_page"));
        Assert.False(Active("Timer_Script"));
        Tap(Store.store1);
        Assert.True(Active("store_main2"));
        Assert.False(Active("store_main1"));
        Tap(Store.store2);
        Assert.False(Active("store_main2"));
        Assert.True(Active("store_main1"));
    }

    [Fact]
    public void PlayCountsDownThenStartsTheRound()
    {
        Load("Scene02");
        Store.GAMEBALANCE_INT = 700;
        Tap(Store.play_btn);
        Assert.Equal("5", Text("countdown"));
        Assert.Equal("countdown", Playing("script_manager"));
        // The countdown text changes once a second, from 5 down to FIGHT!, and the round timer
        // stays hidden throughout.
        foreach (string shown in new[] { "4", "3", "2", "1", "FIGHT!" })
        {
            Engine.Run(1);
            Assert.Equal(shown, Text("countdown"));
            Assert.False(Active("Timer_Script"));
        }
        Engine.Run(1);
        Assert.False(Active("countdown"));
        Assert.True(Active("Timer_Script"));
        Engine.Run(2);
        // The clock shows minutes:seconds, so two seconds into the round it reads 0:2.
        Assert.Equal("0:2", Text("clock_text"));
        Assert.Equal(900, Player.Player_Health);
        Assert.False(Active("gameover"));
        Assert.Equal(0, Store.GAMEBALANCE_INT);
    }

    [Fact]
    public void RoundEndAddsCoinsAndKillsToTheSavedTotals()
    {
        PlayerPrefs.SetInt("A", 100);
        Load("Scene02");
        Store.GAMEBALANCE_INT = 300;
        Buttons.zombie_counter_INT = 4;
        Tap(Store.AvailableBalaceCheck);
        Assert.Equal(" 400", Text("balance_text"));
        Assert.Equal(" 4", Text("kills_text"));
        // The saved balance of 100 plus the round's 300 gives 400, and 4 kills are saved. The
        // round's kill counter then goes back to 0.
        Assert.Equal((400, 4), (PlayerPrefs.GetInt("A"), PlayerPrefs.GetInt("B")));
        Assert.Equal(0, Buttons.zombie_counter_INT);
        Assert.Equal(": 0", Text("kill_counter_text"));
        Tap(Store.ResetValues);
        Assert.Equal(" 0", Text("balance_text"));
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("A"), PlayerPrefs.GetInt("B")));
    }

    [Theory]
    [InlineData(19, "bg_img1")]
    [InlineData(25, null)]
    [InlineData(36, "bg_img2")]
    [InlineData(46, "bg_img3")]
    [InlineData(56, "bg_img4")]
    public void BackdropsFollowTheKillTotal(int kills, string sprite)
    {
        Load("Scene02");
        string[] backdrops = { "bg1", "bg2", "bg3", "bg4", "bg1_bottom", "bg2_bottom", "bg3_bottom", "bg4_bottom" };
        // The sprites are cleared first, so null afterwards means the kill total picked no
        // backdrop, as with 25.
        foreach (string backdrop in backdrops) Get<SpriteRenderer>(backdrop).sprite = null;
        // PlayerPrefs start empty in every test, so the kill total seen here equals this counter.
        Buttons.zombie_counter_INT = kills;
        Tap(Store.AvailableBalaceCheck);
        Assert.All(backdrops, backdrop => Assert.Equal(sprite, Get<SpriteRenderer>(backdrop).sprite?.name));
    }

    [Fact]
    public void HealthBelowZeroEndsTheRound()
    {
        Load("Scene02");
        Tap(Store.play_btn);
        Engine.Run(6);
        SpawnRight();
        Player.Player_Health = 0;
        Engine.Run(3);
        Assert.False(Active("player"));
        Assert.False(Active("h5"));
        Assert.True(Active("gameover"));
        Assert.False(Active("Timer_Script"));
        Assert.DoesNotContain(Engine.Objects, go => go.tag == "zombie");
        Assert.Equal("GameOvermp3", Playing("script_manager"));
    }

    [Fact]
    public void TimerSpawnsZombiesAtShorteningIntervals()
    {
        Load("Scene02");
        Tap(Store.play_btn);
        Engine.Run(5);
        Player.Player_Health = 1000000;
        timer clock = Get<timer>("Timer_Script");
        var intervals = new List<int>();
        var spawnedAt = new List<float>();
        int zombies = 0;
        float counter = clock.spwwn_counter;
        // The loop stops after 3000 frames or once 8 intervals have been seen. Player health is
        // huge so that the round cannot end first.
        for (int frame = 0; frame < 3000 && intervals.Count < 8; frame++)
        {
            Engine.Frame();
            // The spawn counter runs down and then jumps back up. A jump of more than 0.5 marks a
            // reset, and the value it jumps to is recorded as the next interval.
            if (clock.spwwn_counter > counter + 0.5f) intervals.Add((int)clock.spwwn_counter);
            counter = clock.spwwn_counter;
            GameObject[] spawned = Engine.Objects.Where(go => go.tag == "zombie").ToArray();
            if (spawned.Length > zombies) spawnedAt.Add(spawned.Last().transform.position.x);
            zombies = spawned.Length;
        }
        // The first five intervals shorten by one second each, from 10 to 6, and later ones stay
        // between 2 and 8.
        Assert.Equal(new[] { 10, 9, 8, 7, 6 }, intervals.Take(5));
        Assert.All(intervals.Skip(5), interval => Assert.InRange(interval, 2, 8));
        Assert.Equal(7, spawnedAt.Count);
        // Every spawn appears at one of the two spawner positions, -16 or -2.
        Assert.All(spawnedAt, x => Assert.Contains(x, new[] { -16f, -2f }));
        Engine.Frame();
        // The spawn text shows the counter with no decimals.
        Assert.Equal(clock.spwwn_counter.ToString("f0"), Text("spawn_text"));
        Assert.Matches("^[0-9]+:[0-9]+$", Text("clock_text"));
    }

    [Fact]
    public void PauseStopsTheClockAndTest1SpawnsLeft()
    {
        Load("Scene02");
        Tap(Store.play_btn);
        Engine.Run(7);
        timer clock = Get<timer>("Timer_Script");
        Tap(clock.onPause);
        // The first pause tap leaves timeScale at 1, and the second one sets it to 0.
        Assert.Equal(1, Time.timeScale);
        Tap(clock.onPause);
        Assert.Equal(0, Time.timeScale);
        string stopped = Text("clock_text");
        Engine.Run(2);
        // With timeScale 0, two seconds pass without the clock changing.
        Assert.Equal(stopped, Text("clock_text"));
        Tap(clock.onPause);
        Assert.Equal(1, Time.timeScale);
        Tap(clock.timestop);
        Assert.Equal(0, Time.timeScale);
        Tap(clock.timestart);
        Engine.Run(2);
        Assert.NotEqual(stopped, Text("clock_text"));
        int before = Engine.Objects.Count(go => go.tag == "zombie");
        clock.Test1();
        GameObject left = Engine.Objects.Last(go => go.tag == "zombie");
        Assert.Equal(before + 1, Engine.Objects.Count(go => go.tag == "zombie"));
        // Test1 adds exactly one zombie, at the left spawner's x of -16, in the idle state.
        Assert.Equal(-16, left.transform.position.x);
        Assert.Equal("idle", left.GetComponent<Animator>().currentState);
        // Both spawners are called 200 times, so that zombie7 appears at -16 and at -2.
        for (int spawn = 0; spawn < 200; spawn++)
        {
            clock.Test1();
            Get<enemyspawnright>("EnrmyspawnR").SpawnRIGHTtPoinT();
        }
        Assert.Contains(Engine.Objects, go => go.name == "zombie7(Clone)" && go.transform.position.x == -16);
        Assert.Contains(Engine.Objects, go => go.name == "zombie7(Clone)" && go.transform.position.x == -2);
    }

    [Fact]
    public void StartReadsTypedCommandsAndStopsOnExit()
    {
        var output = new StringWriter();
        TextWriter console = System.Console.Out;
        System.Console.SetOut(output);
        // Each of the first five commands is invalid in a different way and prints one error line.
        // After doExitGame the loop stops, so show prints nothing.
        System.Console.SetIn(new StringReader(string.Join("\n", "click nobody Go", "click menu Fly", "click about_page OpenAbout",
            "key Z 1", "load Scene09", "click menu gamescene", "click script_manager doExitGame", "show")));
        try
        {
            Program.Main();
        }
        finally
        {
            // Console.Out is put back even if Main throws, so later output goes to the real
            // console again.
            System.Console.SetOut(console);
        }
        Assert.Equal(new[] { "no object nobody", "no method Fly on menu", "about_page is not active", "no key Z", "no scene Scene09" },
            output.ToString().Split('\n', System.StringSplitOptions.RemoveEmptyEntries));
        Assert.True(Engine.Quit);
    }
}
