using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Drives main_menu as the example joins it. The statics are shared, so each test sets what it
// relies on, and the tests of this one class never run in parallel.
public class MenuTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this resets the statics before every one;
    /// PlayerPrefs lives in a file and Time.time keeps growing, so tests set their own keys and use
    /// only relative delays.
    /// </summary>
    public MenuTests()
    {
        main_menu.timeLvls = false;
        main_menu.challengelvls = false;
        Application.loadedLevel = 0;
        Application.isPlaying = true;
    }

    static main_menu Open()
    {
        main_menu menu = MenuScene.Build();
        MenuScene.Frame(menu, 0f, false);
        return menu;
    }

    static int[] Shown(GameObject[] objects)
    {
        // Zero-based indices, unlike the example's one-based screen numbers.
        return Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf).ToArray();
    }

    static int Unlocked(GameObject[] levels)
    {
        return levels.Count(l => l.GetComponent<Button>().interactable);
    }

    static string[] Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            // Restored even when the action throws, so later tests print to the console again.
            Console.SetOut(console);
        }
        // TrimEntries drops a trailing \r where lines end in \r\n.
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    }

    static void AssertLoadsAfterThreeSeconds(main_menu menu)
    {
        Assert.True(menu.loading.activeSelf);
        // Two seconds fall short of the 3-second delay; the third reaches it.
        MenuScene.Frame(menu, 2f, false);
        Assert.Equal(0, Application.loadedLevel);
        MenuScene.Frame(menu, 1f, false);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Opening_shows_saved_coins_owned_guns_unlocked_levels_and_the_chosen_level_list()
    {
        PlayerPrefs.SetInt("score", 750);
        PlayerPrefs.SetInt("m4", 1);
        PlayerPrefs.SetInt("mp5", 0);
        PlayerPrefs.SetInt("ak47", 0);
        PlayerPrefs.SetInt("shotgun", 1);
        PlayerPrefs.SetInt("levels_time", 3);
        PlayerPrefs.SetInt("levels_challenge", 14);
        main_menu menu = Open();

        Assert.Equal("750", menu.Score.text);
        Assert.Equal(new[] { 0 }, Shown(menu.main_));
        Assert.Equal(new[] { 1, 2 }, Shown(menu.buyBtns));
        Assert.Equal(new[] { 1, 2 }, Shown(menu.prices));
        // 3 saved gives 4 open time levels and 14 gives all 15: one more than the number saved.
        Assert.Equal(4, Unlocked(menu.Timelvls));
        Assert.True(menu.Timelvls[3].transform.GetChild(0).GetComponent<Text>().enabled);
        Assert.False(menu.Timelvls[4].transform.GetChild(0).GetComponent<Text>().enabled);
        Assert.Equal(15, Unlocked(menu.challangelvls));

        menu.lvl_TimeSelection(2);
        // The frame lets the queued load Invoke run now; left in the shared static list it would
        // fire in a later test.
        MenuScene.Frame(menu, 3f, false);
        // A reopened menu starts on the level list chosen before; the third open is back on main,
        // so a choice is used once.
        Assert.Equal(new[] { 3 }, Shown(Open().main_));
        menu.lvl_ChallangeSelection(2);
        MenuScene.Frame(menu, 3f, false);
        Assert.Equal(new[] { 4 }, Shown(Open().main_));
        Assert.Equal(new[] { 0 }, Shown(Open().main_));
    }

    [Fact]
    public void Panel_buttons_leave_exactly_their_panel_shown()
    {
        // Gun4 starts at 0, so the last check shows one of these presses saves it as 1.
        PlayerPrefs.SetInt("Gun4", 0);
        main_menu menu = Open();
        (Action press, int panel, bool guns)[] steps =
        {
            (menu.play, 1, true), (menu.Back_main, 0, false), (menu.play, 1, true), (menu.Go_Mode, 2, false),
            (menu.Back_store, 1, true), (menu.Go_Mode, 2, false), (menu.Time_lvls, 3, false),
            (menu.Back_mode, 2, false), (menu.challange_lvls, 4, false), (menu.Back_mode, 2, false),
        };
        foreach ((Action press, int panel, bool guns) in steps)
        {
            press();
            Assert.Equal(new[] { panel }, Shown(menu.main_));
            Assert.Equal(guns, menu.guns.activeSelf);
        }
        Assert.Equal(1, PlayerPrefs.GetInt("Gun4"));
    }

    [Fact]
    public void Escape_asks_to_leave_no_goes_back_and_yes_quits()
    {
        main_menu menu = Open();
        MenuScene.Frame(menu, 0f, true);
        Assert.Equal(new[] { 5 }, Shown(menu.main_));
        menu.no();
        Assert.Equal(new[] { 0 }, Shown(menu.main_));
        menu.yes();
        // The constructor sets isPlaying back for the next test.
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void Escape_off_the_main_panel_and_the_button_of_the_shown_panel_do_nothing()
    {
        main_menu menu = Open();
        menu.play();
        string[] output = Output(() =>
        {
            MenuScene.Frame(menu, 0f, true);
            menu.play();
        });
        Assert.Equal(new[] { 1 }, Shown(menu.main_));
        // Empty output means no sound, ad or load was printed.
        Assert.Empty(output);
    }

    [Fact]
    public void Each_gun_button_shows_only_its_own_panel_and_model()
    {
        main_menu menu = Open();
        Action[] guns = { menu.Gun1, menu.Gun2, menu.Gun3, menu.Gun4 };
        // Going from the fourth gun down, each press must also hide the one shown before.
        for (int i = 3; i >= 0; i--)
        {
            guns[i]();
            Assert.Equal(new[] { i }, Shown(menu.gunsPanals));
            Assert.Equal(new[] { i }, Shown(menu.GunsModels));
        }
    }

    [Fact]
    public void Buying_a_gun_takes_its_price_and_saves_it_or_says_there_are_not_enough_coins()
    {
        PlayerPrefs.SetInt("score", 900);
        PlayerPrefs.SetInt("m4", 0);
        PlayerPrefs.SetInt("mp5", 0);
        PlayerPrefs.SetInt("ak47", 0);
        PlayerPrefs.SetInt("shotgun", 0);
        main_menu menu = Open();
        menu.play();
        menu.Buy_Gun1();
        menu.Buy_Gun2();
        menu.Buy_Gun3();
        // The first two guns cost 600 together; the third costs more than the 300 left, so it is
        // refused and the store gives way to the warning.
        Assert.Equal(300, PlayerPrefs.GetInt("score"));
        Assert.Equal(new[] { 2, 3 }, Shown(menu.buyBtns));
        Assert.True(menu.notEnoughCoins.activeSelf);
        Assert.False(menu.guns.activeSelf);

        menu.close_notEnough();
        Assert.False(menu.notEnoughCoins.activeSelf);
        Assert.True(menu.guns.activeSelf);
        PlayerPrefs.SetInt("score", 600);
        menu.Buy_Gun3();
        // Given exactly its price of 600, the third gun is bought, leaving 0.
        Assert.Equal(0, PlayerPrefs.GetInt("score"));
        Assert.Equal(new[] { 3 }, Shown(menu.prices));

        main_menu reopened = Open();
        Assert.Equal(new[] { 3 }, Shown(reopened.buyBtns));
        Assert.Equal(new[] { 3 }, Shown(reopened.prices));
    }

    [Fact]
    public void A_time_level_keeps_its_settings_and_loads_after_three_seconds()
    {
        main_menu menu = Open();
        menu.levelTime(90f);
        menu.enemies_(5);
        menu.lvl_TimeSelection(3);
        Assert.Equal(90f, main_menu.currentTime);
        Assert.Equal(5, main_menu.enemies);
        Assert.Equal(3, main_menu.time);
        Assert.True(main_menu.istimer);
        AssertLoadsAfterThreeSeconds(menu);
    }

    [Fact]
    public void A_challenge_level_keeps_its_number_and_loads_after_three_seconds()
    {
        main_menu menu = Open();
        menu.lvl_ChallangeSelection(4);
        Assert.Equal(4, main_menu.challange);
        Assert.True(main_menu.ischallange);
        AssertLoadsAfterThreeSeconds(menu);
    }

    [Fact]
    public void The_links_open_their_own_addresses()
    {
        main_menu menu = Open();
        string[] output = Output(() =>
        {
            menu.RateUS();
            menu.more();
            menu.privacy();
            menu.adss();
        });
        Assert.Equal(new[]
        {
            "open url: https://play.google.com/store/apps/details?id=com.free.city.swat.sniper",
            "open url: https://play.google.com/store/apps/developer?id=example+game+studio",
            "open url: https://privacy.example/our-privacy-policy.html",
            "open url: https://play.google.com/store/apps/details?id=com.free.dinosaurs.attacked.swat.sniper.battlefield.war",
        }, output);
    }

    [Fact]
    public void Purchases_are_refused_and_unlock_nothing()
    {
        PlayerPrefs.SetInt("levels_time", 0);
        PlayerPrefs.SetInt("levels_challenge", 0);
        PlayerPrefs.SetInt("m4", 0);
        main_menu menu = Open();
        string[] output = Output(() =>
        {
            menu.removeads();
            menu.unlock_weapons();
            menu.unlock_lvls();
        });
        // One refusal line for each of the three purchases.
        Assert.Equal(3, output.Count(line => line.Contains("unpaid")));

        main_menu reopened = Open();
        Assert.Equal(1, Unlocked(reopened.Timelvls));
        Assert.Equal(1, Unlocked(reopened.challangelvls));
        Assert.True(reopened.buyBtns[0].activeSelf);
    }

    [Fact]
    public void Reward_asks_for_a_rewarded_ad()
    {
        main_menu menu = Open();
        Assert.Contains("ad: unity rewarded video, no reward", Output(menu.reward));
    }
}
