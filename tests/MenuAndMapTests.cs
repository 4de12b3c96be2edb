/*
 * Drives the main menu and the level map through clicks, key presses and scrolls. MenuTests opens
 * the main menu in its constructor, so every test starts there. MapTests seeds MaxLevel, Money or
 * the score list before loading MapLevel. Results are read from loadedScene, UI sprites and texts,
 * PlayerPrefs and the score file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Runs after the base constructor, so the menu opens on the fresh save folder.
    /// </summary>
    public MenuTests() { Load("Main Menu"); }

    [Fact]
    public void PlayOpensTheMap()
    {
        Game.Click("Play");
        Assert.Equal("MapLevel", SceneManager.loadedScene);
    }

    [Fact]
    public void RateAndMoreOpenTheStorePage()
    {
        var output = new StringWriter();
        TextWriter stdout = Console.Out;
        // Rate and More are expected to write OpenURL lines to standard output. Out is restored in
        // finally so a failing click cannot leave it redirected.
        Console.SetOut(output);
        try { Game.Click("Rate"); Game.Click("More"); }
        finally { Console.SetOut(stdout); }
        // Two matching lines, one per button.
        Assert.Equal(2, output.ToString().Split('\n').Count(l => l.StartsWith("OpenURL: market://details?id=")));
    }

    [Fact]
    public void SoundMutesAndUnmutesWithItsIcon()
    {
        Game.Click("Sound");
        Assert.Equal(0, AudioListener.volume);
        Assert.True(AudioListener.pause);
        Assert.Equal("soundOff", Find<Image>("Sound").sprite.name);
        Game.Click("Sound");
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal("soundOn", Find<Image>("Sound").sprite.name);
        Load("Main Menu");
        // After reloading the menu the icon still shows soundOn, the state left by the last click.
        Assert.Equal("soundOn", Find<Image>("Sound").sprite.name);
    }

    [Fact]
    public void QuitAndEscapeOpenTheExitPopup()
    {
        Game.Click("Quit");
        Assert.NotNull(GameObject.Find("PopupExit"));
        Game.Click("No");
        Assert.Null(GameObject.Find("PopupExit"));
        Game.Key(KeyCode.Escape);
        Assert.NotNull(GameObject.Find("PopupExit"));
        Game.Click("Yes");
        Assert.True(PlayerLoop.quit);
    }
}

public class MapTests : GameTest
{
    [Fact]
    public void LevelsAreNumberedLockedAndStarred()
    {
        PlayerPrefs.SetInt("MaxLevel", 3);
        // Thirty score entries: level 1 has three stars, level 2 one and every other level none.
        ReadWriteFile.SaveList(Enumerable.Range(0, 30).Select(i => new LevelInfor { NumStar = i == 0 ? 3 : i == 1 ? 1 : 0 }).ToList(), "score");
        Load("MapLevel");
        Transform levels = GameObject.Find("Levels").transform;
        Assert.Equal(Enumerable.Range(1, 30).Select(i => i.ToString()), levels.Cast<Transform>().Select(t => t.name));
        Assert.Equal("12", levels.GetChild(11).GetComponent<LevelItem>().Content.text);
        // Levels below MaxLevel show lvOn, MaxLevel itself lvPlay and higher levels lvLock.
        Assert.Equal(new[] { "lvOn", "lvOn", "lvPlay", "lvLock" }, Enumerable.Range(0, 4).Select(i => levels.GetChild(i).GetComponent<Image>().sprite.name));
        LevelItem first = levels.GetChild(0).GetComponent<LevelItem>(), second = levels.GetChild(1).GetComponent<LevelItem>();
        Assert.Equal(new[] { "StarOn", "StarOn", "StarOn" }, first.Stars.Select(s => s.sprite.name));
        // Three stars give the vang box sprite and one star gives dong.
        Assert.Equal("vang", first.box.GetComponent<Image>().sprite.name);
        Assert.Equal(new[] { "StarOn", "StarOff", "StarOff" }, second.Stars.Select(s => s.sprite.name));
        Assert.Equal("dong", second.box.GetComponent<Image>().sprite.name);
        LevelItem locked = levels.GetChild(3).GetComponent<LevelItem>();
        Assert.False(locked.text.activeSelf || locked.box.activeSelf || locked.Stars.Any(s => s.gameObject.activeSelf));
        // The planelv marker is placed under the current level, here level 3.
        Assert.Same(levels.GetChild(2), GameObject.Find("planelv").transform.parent);
    }

    [Fact]
    public void TheScoreListIsCreatedAndTheBossLevelMarked()
    {
        PlayerPrefs.SetInt("MaxLevel", 5);
        Load("MapLevel");
        // With no score file saved, loading the map creates one with 30 entries.
        Assert.Equal(30, ReadWriteFile.ReadList<List<LevelInfor>>("score").Count);
        // Level 5 equals MaxLevel, yet the boss sprite shows instead of lvPlay.
        Assert.Equal("lvBoss", GameObject.Find("5").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void AnUnlockedLevelOpensLever1AndALockedOneDoesNot()
    {
        PlayerPrefs.SetInt("MaxLevel", 2);
        Load("MapLevel");
        Game.Click("3");
        Assert.Equal("MapLevel", SceneManager.loadedScene);
        Game.Click("2");
        Assert.Equal("Lever1", SceneManager.loadedScene);
        Assert.Equal(2, ManagerController.Instance.levelgame);
        Assert.Equal("2", Find<Text>("level").text);
    }

    [Fact]
    public void PowBuysAPowerStepOnlyWhenTheMoneyIsEnough()
    {
        PlayerPrefs.SetInt("Money", 700);
        Load("MapLevel");
        Assert.Equal("700", Find<Text>("money").text);
        Game.Click("Upgrade");
        Assert.Equal("200", Find<Text>("TextCost").text);
        // Each purchase costs the displayed price, and the price rises by 200. From 700, buying at
        // 200 and then 400 leaves 100, and the next price reads 600.
        Game.Click("Pow");
        Game.Click("Pow");
        Assert.Equal("100", Find<Text>("money").text);
        Assert.Equal("600", Find<Text>("TextCost").text);
        // Each step adds 0.1 to the power bar and 10 to ScoreDan, so two steps give 0.2, index 2
        // and 20.
        Assert.Equal(0.2f, Find<Image>("Power").fillAmount, 3);
        // With 100 held and 600 needed, this click changes nothing.
        Game.Click("Pow");
        Assert.Equal("100", Find<Text>("money").text);
        Assert.Equal((100, 2, 20), (PlayerPrefs.GetInt("Money"), PlayerPrefs.GetInt("index"), PlayerPrefs.GetInt("ScoreDan")));
        Assert.Equal(0.2f, PlayerPrefs.GetFloat("Pow"), 3);
        Load("MapLevel");
        // The bought power is read back from PlayerPrefs when the map reloads.
        Assert.Equal(0.2f, GameObject.Find("ActionBtnMapLevel").GetComponent<ActionBtnMapLevel>().Power.GetComponent<Image>().fillAmount, 3);
        PlayerPrefs.SetInt("index", 10);
        PlayerPrefs.SetInt("Money", 5000);
        Game.Click("Upgrade");
        // At index 10 a click buys nothing even with 5000 money.
        Game.Click("Pow");
        Assert.Equal((5000, 10, 20), (PlayerPrefs.GetInt("Money"), PlayerPrefs.GetInt("index"), PlayerPrefs.GetInt("ScoreDan")));
    }

    [Fact]
    public void ShopAndUpgradePanelsOpenAndExitClosesThem()
    {
        Load("MapLevel");
        Game.Click("Shop");
        Game.Click("Upgrade");
        Assert.NotNull(GameObject.Find("PopupShop"));
        Game.Click("Exit");
        Assert.Null(GameObject.Find("PopupShop"));
        Assert.Null(GameObject.Find("PopupUpgrade"));
    }

    [Fact]
    public void BackAndEscapeReturnToTheMenu()
    {
        Load("MapLevel");
        Game.Click("Back");
        Assert.Equal("Main Menu", SceneManager.loadedScene);
        Load("MapLevel");
        Game.Key(KeyCode.Escape);
        Assert.Equal("Main Menu", SceneManager.loadedScene);
        Load("MapLevel");
        Game.Click("Home");
        Assert.Equal("Main Menu", SceneManager.loadedScene);
    }

    [Fact]
    public void ScrollingMovesTheBackground()
    {
        Load("MapLevel");
        Game.Scroll(0.25f);
        // The y offset follows scroll - 1: 0.25 gives -0.75 and 0.5 gives -0.5, while x stays at
        // 0.
        Assert.Equal(-0.75f, Find<Image>("Background").material.mainTextureOffset.y, 3);
        Game.Scroll(0.5f);
        Assert.Equal(-0.5f, Find<Image>("Background").material.mainTextureOffset.y, 3);
        Assert.Equal(0, Find<Image>("Background").material.mainTextureOffset.x);
    }
}
