// Does the engine's part for one level: builds it the way its scene would, from the game's own
// scripts, presses the keys a player would and runs frames until the level is won.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Each piece is an object with a box collider of width by height centred on (x, y). Pieces are
    /// triggers by default, so they send trigger messages but nothing lands on them.
    /// </summary>
    static GameObject Make(string name, string tag, float x, float y, float width = 1, float height = 1, bool trigger = true)
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(x, y, 0);
        var box = go.AddComponent<Collider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return go;
    }

    static Text MakeText(string name)
    {
        return new GameObject(name).AddComponent<Text>();
    }

    static GameObject Panel(string name, bool active)
    {
        var panel = new GameObject(name);
        panel.SetActive(active);
        return panel;
    }

    static void Main()
    {
        // Solid ground spans x = -10 to 110 and its top is at y = 0. The player below is 1 high at
        // y = 0.5, so it starts standing on it.
        Make("Ground", "ground", 50, -0.5f, 120, 1, false);
        // Player's trigger handler picks up the coin at x = 10: it adds coinValue to the score and
        // destroys the coin.
        Make("Coin", "coin", 10, 0.5f).AddComponent<RotationCoins>();
        Make("Spike", "spike", 14, 0.5f);
        Make("Heart", "heart", 18, 0.5f);
        // The player's box is 1 by 1 at y = 0.5, so it is 0.7 below the finish, inside the 1
        // allowed. It therefore touches the finish from about x = 23 on, even on the ground.
        Make("Finish", "Untagged", 24, 1.2f).AddComponent<NextScene>().levelTag = "Level2";

        // The player is solid, not a trigger, so physics lands it on the ground. A trigger body is
        // skipped by the landing step and would fall through.
        var player = Make("Player", "Player", 0, 0.5f, 1, 1, false);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Animator>();
        player.AddComponent<Player>();
        var health = player.AddComponent<PlayerHealth>();
        health.lifeText = MakeText("LifeText");
        health.gameOver = Panel("GameOverPanel", false);
        health.Win = Panel("WinPanel", false);
        // A serialized private field, set as the Inspector would.
        typeof(PlayerHealth).GetField("immortaltime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(health, 1f);

        var score = new GameObject("Score").AddComponent<Score>();
        score.Coins = MakeText("Coins");
        score.meterText = MakeText("Meter");
        score.meterTextGameOver = MakeText("MeterGameOver");
        score.meterTextGameWin = MakeText("MeterGameWin");
        score.ht = MakeText("Best");
        score.htGameOver = MakeText("BestGameOver");
        score.htGameWin = MakeText("BestGameWin");

        var menu = new GameObject("Menu").AddComponent<GameOverButton>();
        menu.Taptoplay = Panel("TapToPlay", true);
        menu.pauseButton = Panel("PauseButton", true);
        menu.PausePanel = Panel("PausePanel", false);

        const float frame = 1f / 60;
        // This first frame runs each script's Start, so Player reads its Rigidbody2D and start
        // position before any key is pressed.
        Engine.Frame(frame);
        // The tap-to-play prompt's button.
        menu.TimeScaleOne();
        // Nothing releases these keys, so the player runs right every frame. The key-down mark is
        // cleared at the end of the next frame, so Space counts as a press in that one frame only.
        // The jump then happens only because landing has just set the vertical speed to 0.
        Input.Press(KeyCode.RightArrow);
        Input.Press(KeyCode.Space);

        float nextReport = 1;
        // Stops at either end panel or after 30 seconds of game time. Game time advances by the
        // frame length times Time.timeScale.
        while (!health.Win.activeSelf && !health.gameOver.activeSelf && Time.time < 30)
        {
            Engine.Frame(frame);
            // nextReport steps by whole seconds, so one line is printed per game second.
            if (Time.time >= nextReport)
            {
                System.Console.WriteLine("{0:0}s  lives {1}  coins {2}  distance {3}  {4}",
                    Time.time, health.lifeText.text, score.Coins.text, score.meterText.text, score.ht.text);
                nextReport += 1;
            }
        }

        System.Console.WriteLine("win panel shown: {0}; game-over panel shown: {1}",
            health.Win.activeSelf, health.gameOver.activeSelf);
        // These read what the scripts stored during this run; a key that was never set reads as 0.
        System.Console.WriteLine("Level2 unlocked: {0}; coins saved: {1}",
            PlayerPrefs.GetInt("Level2") == 1, PlayerPrefs.GetFloat("money"));
    }
}
