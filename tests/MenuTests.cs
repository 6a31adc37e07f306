/*
 * Exercises the main menu, loading bar, music, volume slider, level select, level purchases and
 * in-level menu. Each test creates the script with its panels and texts, calls button handlers
 * directly, and checks panel activity, Time.timeScale, PlayerPrefs, AudioListener volume and the
 * active scene. A scene change only shows after the Engine.Frame that follows the load call. The
 * helpers Loading, Select and InLevelMenu build a screen and step one frame before returning, so
 * tests start from the screen's state after its first frame.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Returns the build index of the active scene. In these tests 0 is the home screen and 6 is
    /// level select; level buttons open 1 to 5 and 7.
    /// </summary>
    static int Scene() { return SceneManager.GetActiveScene().buildIndex; }

    static LoadingBar Loading()
    {
        var bar = new GameObject().AddComponent<LoadingBar>();
        bar.loading = new GameObject().AddComponent<Image>();
        bar.loadingbar = Panel();
        bar.Characater = Panel();
        bar.panel = Panel();
        bar.level1Tag = "Level1";
        bar.starttime = 2;
        Engine.Frame(Frame);
        return bar;
    }

    [Fact]
    public void StartShowsTheBarAndCountsDownToLevelSelect()
    {
        var bar = Loading();
        Assert.False(bar.loadingbar.activeSelf || bar.Characater.activeSelf);
        // Pressing start shows the bar and character, hides the menu panel and stores 1 under the
        // Level1 tag.
        bar.LoadingScreen();
        Assert.True(bar.loadingbar.activeSelf && bar.Characater.activeSelf);
        Assert.False(bar.panel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Level1"));
        Run(1);
        // With starttime 2, the bar should be about half full after 1 s. At 2.1 s it should have
        // loaded scene 6.
        Assert.InRange(bar.loading.fillAmount, 0.45f, 0.55f);
        Run(1.1f);
        Assert.Equal(6, Scene());
    }

    [Fact]
    public void SecondStartPressHaltsTheCount()
    {
        var bar = Loading();
        bar.LoadingScreen();
        Run(0.5f);
        // A second press freezes the fill for the next 3 s. No scene loads, so the bar object
        // survives.
        bar.LoadingScreen();
        var fill = bar.loading.fillAmount;
        Run(3);
        Assert.Equal(fill, bar.loading.fillAmount);
        Assert.False(bar == null);
    }

    [Fact]
    public void MainMenuDialogsPauseAndResume()
    {
        var menu = new GameObject().AddComponent<FirstLevel>();
        menu.quitMenu = new GameObject().AddComponent<Canvas>();
        Engine.Frame(Frame);
        Assert.False(menu.quitMenu.enabled);
        // Opening the quit dialog or the instructions sets Time.timeScale to 0; closing either
        // sets it back to 1.
        menu.ExitPress();
        Assert.True(menu.quitMenu.enabled);
        Assert.Equal(0, Time.timeScale);
        menu.NoPress();
        Assert.False(menu.quitMenu.enabled);
        Assert.Equal(1, Time.timeScale);
        menu.Instruction();
        Assert.Equal(0, Time.timeScale);
        menu.backInstuction();
        Assert.Equal(1, Time.timeScale);
        menu.ExitGame();
        // quitCalled is the engine's record that Application.Quit was requested.
        Assert.True(Application.quitCalled);
    }

    [Fact]
    public void MusicStaysAcrossScenesAndToggles()
    {
        var music = new GameObject().AddComponent<Music>();
        var copy = new GameObject().AddComponent<Music>();
        // MusicOff is set before the manager's first frame, so the manager must start muted and
        // show the off sprite.
        PlayerPrefs.SetInt("MusicOff", 1);
        var manager = new GameObject().AddComponent<MusicManager>();
        manager.toggleButtonMusic = new GameObject().AddComponent<Button>();
        var icon = manager.toggleButtonMusic.gameObject.AddComponent<Image>();
        manager.ButtoOnMusic = new Sprite();
        manager.ButtoOffMusic = new Sprite();
        Engine.Frame(Frame);
        // Of the two Music objects, the later one is destroyed on the first frame and the first
        // one survives the load of scene 1. The manager is removed by that load.
        Assert.True(copy == null);
        Assert.Equal(0, AudioListener.volume);
        Assert.Same(manager.ButtoOffMusic, icon.sprite);
        manager.PauseMusic();
        Assert.Equal(0, PlayerPrefs.GetInt("MusicOff"));
        Assert.Equal(1, AudioListener.volume);
        Assert.Same(manager.ButtoOnMusic, icon.sprite);
        SceneManager.LoadScene(1);
        Engine.Frame(Frame);
        Assert.True(manager == null);
        Assert.False(music == null);
    }

    [Fact]
    public void SliderSetsVolumeAndShowsIt()
    {
        var slider = new GameObject().AddComponent<SliderManager>();
        slider.audio = new GameObject().AddComponent<AudioSource>();
        slider.slider = new GameObject().AddComponent<Slider>();
        slider.slider.value = 0.5f;
        slider.sliderText = Text();
        slider.preword = "Volume ";
        Engine.Frame(Frame);
        Assert.Equal(0.5f, slider.audio.volume);
        // The invariant culture set for every test makes 0.5 print with a dot. maxValue keeps its
        // default of 1, giving "Volume 0.5/1".
        Assert.Equal("Volume 0.5/1", slider.sliderText.text);
    }

    /// <summary>
    /// Money and owned level tags are written to PlayerPrefs before the manager exists, so its
    /// first frame reads them. The five arrays and fields line up with levels 2 through 6, index 0
    /// being Level2.
    /// </summary>
    static LevelSelectManager Select(float money, params string[] owned)
    {
        PlayerPrefs.SetFloat("money", money);
        foreach (var tag in owned)
        {
            PlayerPrefs.SetInt(tag, 1);
        }
        var select = new GameObject().AddComponent<LevelSelectManager>();
        select.panelQuit = Panel();
        select.PanelNotEnoughGold = Panel();
        select.t = Text();
        select.levelTags = new[] { "Level2", "Level3", "Level4", "Level5", "Level6" };
        (select.levelTag2, select.levelTag3, select.levelTag4, select.levelTag5, select.levelTag6) = ("Level2", "Level3", "Level4", "Level5", "Level6");
        select.locks = new[] { Panel(), Panel(), Panel(), Panel(), Panel() };
        select.levelUnlocked = new bool[5];
        Engine.Frame(Frame);
        return select;
    }

    [Fact]
    public void LevelSelectShowsProgressAndRunsItsPanels()
    {
        var select = Select(25000, "Level3");
        // Owning only Level3 leaves lock 0 (Level2) shown and lock 1 (Level3) hidden.
        Assert.True(select.locks[0].activeSelf);
        Assert.False(select.locks[1].activeSelf);
        Assert.False(select.panelQuit.activeSelf || select.PanelNotEnoughGold.activeSelf);
        Assert.Equal("25K", select.t.text);
        Input.Press(KeyCode.Escape);
        Engine.Frame(Frame);
        Assert.True(select.panelQuit.activeSelf);
        select.NoPress();
        Assert.False(select.panelQuit.activeSelf);
        select.ExitGame();
        Assert.True(Application.quitCalled);
        // Delete takes effect on the next frame: the manager is gone, and money and the owned
        // Level3 flag read 0.
        select.Delete();
        Engine.Frame(Frame);
        Assert.True(select == null);
        Assert.Equal(0, PlayerPrefs.GetFloat("money"));
        Assert.Equal(0, PlayerPrefs.GetInt("Level3"));

        select = Select(0);
        Time.timeScale = 0;
        select.BackToMenu();
        Assert.Equal(1, Time.timeScale);
        Engine.Frame(Frame);
        Assert.True(select == null);
        Assert.Equal(0, Scene());
    }

    [Theory]
    [InlineData(999f, "999", "999")]
    [InlineData(25000f, "25K", "25.00K")]
    [InlineData(2500000f, "2.5M", "2.50M")]
    [InlineData(3000000000f, "3B", "3.00B")]
    public void BothShortFormsUseThousandsMillionsBillions(float coins, string levelSelect, string level)
    {
        // Level() is built first so its Score exists. The same frame then fills the Score's coin
        // text from the money Select stored.
        Level();
        var select = Select(coins);
        Assert.Equal(levelSelect, select.t.text);
        Assert.Equal(level, UnityEngine.Object.FindObjectOfType<Score>().Coins.text);
    }

    /// <summary>
    /// Prices for levels 2 to 6 add up to 520000. Starting with exactly that amount, the last
    /// purchase in BuyingALevelTakesItsPriceAndUnlocksIt leaves 0.
    /// </summary>
    static (Action<LevelSelectManager> buy, string tag, float price)[] Purchases =
    {
        (s => s.BuyLevel2(), "Level2", 20000), (s => s.BuyLevel3(), "Level3", 50000), (s => s.BuyLevel4(), "Level4", 100000),
        (s => s.BuyLevel5(), "Level5", 150000), (s => s.BuyLevel6(), "Level6", 200000),
    };

    [Fact]
    public void BuyingALevelTakesItsPriceAndUnlocksIt()
    {
        var select = Select(520000);
        var left = 520000f;
        foreach (var (buy, tag, price) in Purchases)
        {
            buy(select);
            left -= price;
            Assert.Equal(left, PlayerPrefs.GetFloat("money"));
            Assert.Equal(1, PlayerPrefs.GetInt(tag));
        }
        Engine.Frame(Frame);
        // After the purchases, the next frame is expected to show scene 6.
        Assert.Equal(6, Scene());
    }

    [Fact]
    public void TooFewCoinsOpensNotEnoughGoldAndChangesNothing()
    {
        foreach (var (buy, tag, price) in Purchases)
        {
            // One coin short of each price must show the not-enough-gold panel, leave the money
            // and the level tag untouched, and keep the manager in place.
            var select = Select(price - 1);
            select.PanelNotEnoughGold.SetActive(false);
            buy(select);
            Engine.Frame(Frame);
            Assert.True(select.PanelNotEnoughGold.activeSelf);
            Assert.Equal(price - 1, PlayerPrefs.GetFloat("money"));
            Assert.Equal(0, PlayerPrefs.GetInt(tag));
            Assert.False(select == null);
        }
    }

    [Fact]
    public void LevelButtonsOpenTheirScenes()
    {
        var buttons = new GameObject().AddComponent<FirstLvl>();
        // The sixth level button opens build index 7, because 6 is the level select scene.
        var levels = new (Action open, int scene)[]
        {
            (buttons.FirstLevel, 1), (buttons.SecondLevel, 2), (buttons.ThirdLevel, 3),
            (buttons.FourthLevel, 4), (buttons.FifthLevel, 5), (buttons.SixLevel, 7),
        };
        foreach (var (open, scene) in levels)
        {
            open();
            Engine.Frame(Frame);
            Assert.Equal(scene, Scene());
        }
    }

    static GameOverButton InLevelMenu()
    {
        Level();
        var menu = new GameObject().AddComponent<GameOverButton>();
        menu.Taptoplay = Panel();
        menu.pauseButton = Panel();
        menu.PausePanel = Panel(false);
        menu.loadLevel = "Desert";
        Engine.Frame(Frame);
        return menu;
    }

    [Fact]
    public void InLevelMenuTapsPausesAndResumes()
    {
        var menu = InLevelMenu();
        // After the first frame the level waits for a tap, with time stopped and coin rotation
        // off. TimeScaleOne starts both.
        Assert.Equal(0, Time.timeScale);
        Assert.False(RotationCoins.rotating);
        menu.TimeScaleOne();
        Assert.False(menu.Taptoplay.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.True(RotationCoins.rotating);
        menu.OnPause();
        Assert.True(menu.PausePanel.activeSelf);
        Assert.False(menu.pauseButton.activeSelf || RotationCoins.rotating);
        Assert.Equal(0, Time.timeScale);
        menu.unPuase();
        Assert.False(menu.PausePanel.activeSelf);
        Assert.True(menu.pauseButton.activeSelf && RotationCoins.rotating);
        Assert.Equal(1, Time.timeScale);
        menu.doquit();
        Assert.True(Application.quitCalled);
    }

    [Fact]
    public void InLevelMenuButtonsResetLivesAndLoadTheirScenes()
    {
        // Replay buttons for levels 1 to 5 and 7 are expected to turn score counting back on.
        // SelectLevel (scene 6) is the only button that leaves timeScale other than 1. NextLevel
        // is listed as -1 because it loads by the name in loadLevel.
        var buttons = new (Action<GameOverButton> press, int scene)[]
        {
            (m => m.PlayAgain(), 1), (m => m.PlayAgainCave(), 2), (m => m.PlayAgainIce(), 3), (m => m.PlayAgainCemenTery(), 4),
            (m => m.PlayAgainDesert(), 5), (m => m.PlayAgainInvisibleIsland(), 7), (m => m.Home(), 0), (m => m.SelectLevel(), 6),
            (m => m.NextLevel(), -1),
        };
        foreach (var (press, scene) in buttons)
        {
            var menu = InLevelMenu();
            var score = UnityEngine.Object.FindObjectOfType<Score>();
            score.ScoreIncreasing = false;
            // startingLives is static. Zeroing it first shows that every button restores it to 3.
            PlayerHealth.startingLives = 0;
            press(menu);
            Assert.Equal(3, PlayerHealth.startingLives);
            Assert.Equal(scene is 1 or 2 or 3 or 4 or 5 or 7, score.ScoreIncreasing);
            Assert.Equal(scene != 6, Time.timeScale == 1);
            Engine.Frame(Frame);
            Assert.Equal(scene, Scene());
            // Loads by build index leave the scene name null. The name-based load of Desert shows
            // as index -1 with that name.
            Assert.Equal(scene == -1 ? "Desert" : null, SceneManager.GetActiveScene().name);
        }
    }
}
