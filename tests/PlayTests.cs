using System;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
    [Fact]
    public void PlayerRunsFacesItsWayJumpsAndMeasuresDistance()
    {
        // The player starts near x = 0: one second of holding right should carry it about five
        // units. The distance counter should follow the x position, and both score labels should
        // show that distance as the whole number "5".
        var player = Level().GetComponent<Player>();
        var score = UnityEngine.Object.FindObjectOfType<Score>();
        Input.Press(KeyCode.RightArrow);
        Run(1);
        Assert.InRange(player.transform.position.x, 4.5f, 5.1f);
        // The sign of localScale.x gives the facing direction: positive means facing right, and a
        // short press of left must flip it negative.
        Assert.True(player.transform.localScale.x > 0);
        Assert.InRange(player.metercount, 4.5f, 5.1f);
        Assert.Equal("5", score.meterText.text);
        Assert.Equal("5", score.meterTextGameWin.text);
        Input.Release(KeyCode.RightArrow);
        Input.Press(KeyCode.LeftArrow);
        Run(0.2f);
        Assert.True(player.transform.localScale.x < 0);
        Input.Release(KeyCode.LeftArrow);
        Input.Press(KeyCode.Space);
        Run(0.2f);
        // After jumping, the player must rise above y = 1 within 0.2 s. After two more seconds it
        // must be back at y = 0.5, compared to three decimal places.
        Assert.True(player.transform.position.y > 1);
        Run(2);
        Assert.Equal(0.5f, player.transform.position.y, 3);
    }

    [Fact]
    public void ScoreShowsDistanceBestAndCoinsPickedUp()
    {
        // The stored money starts at 2400, so picking up the coin at x = 3 must bring it to 2500.
        // That total is displayed as "2.50K".
        PlayerPrefs.SetFloat("money", 2400);
        Level();
        var score = UnityEngine.Object.FindObjectOfType<Score>();
        var coin = Make("coin", 3, 0.5f);
        coin.AddComponent<RotationCoins>();
        Input.Press(KeyCode.RightArrow);
        Run(1);
        Assert.True(coin == null);
        Assert.Equal(2500, PlayerPrefs.GetFloat("money"));
        Assert.Equal("2.50K", score.Coins.text);
        // The best distance is saved under "HS" during the run, and both best labels show it
        // rounded to 5.
        Assert.InRange(PlayerPrefs.GetFloat("HS"), 4.5f, 5.1f);
        Assert.Equal("Best: 5", score.ht.text);
        Assert.Equal("Best: 5", score.htGameOver.text);
    }

    [Fact]
    public void HazardsCostLivesHeartsGiveThemCheckpointsMoveTheRespawn()
    {
        var player = Level();
        // The expected counts step from 2 to 1 to 0 and back to 1. Each hazard tag costs one life,
        // "heart" restores one, and the life label uses a fixed spacing before the number.
        foreach (var (tag, lives) in new[] { ("spike", 2), ("shigami", 1), ("fire", 0), ("heart", 1) })
        {
            Touch(player, tag);
            Assert.Equal(lives, PlayerHealth.startingLives);
            Assert.Equal("x     " + lives, player.lifeText.text);
        }
        // The checkpoint is touched at x = 5, so touching "spawner" later at x = 20 must put the
        // player back at x = 5. With zero lives the game-over panel must not be shown yet.
        player.transform.position = new Vector3(5, 0.5f);
        Touch(player, "CheckPoint");
        player.transform.position = new Vector3(20, 0.5f);
        Touch(player, "spawner");
        Assert.Equal(0, PlayerHealth.startingLives);
        Assert.Equal(5, player.transform.position.x);
        Assert.False(player.gameOver.activeSelf);
    }

    [Fact]
    public void ImmunityAfterAHitBlinksAndBlocksTheNextLoss()
    {
        var player = Level(immortaltime: 1);
        var sprite = player.GetComponent<SpriteRenderer>();
        Touch(player, "spike");
        var blinked = false;
        // The renderer toggles while the player is immune, so a single disabled frame anywhere in
        // the loop counts as a blink.
        for (int i = 0; i < 20; i++)
        {
            Engine.Frame(Frame);
            blinked |= !sprite.enabled;
        }
        Assert.True(blinked);
        // Fire touched during immunity leaves the lives at 2. Once immunity has run out, the
        // sprite is visible again and shigami costs a life.
        Touch(player, "fire");
        Assert.Equal(2, PlayerHealth.startingLives);
        Run(0.6f);
        Assert.True(sprite.enabled);
        Touch(player, "shigami");
        Assert.Equal(1, PlayerHealth.startingLives);
    }

    [Fact]
    public void AfterTheLastLifeTheGameOverPanelShowsAndTimeStops()
    {
        var player = Level();
        PlayerHealth.startingLives = 0;
        player.transform.position = new Vector3(7, 0.5f);
        Touch(player, "spawner");
        Assert.Equal(0, PlayerHealth.startingLives);
        Assert.Equal(7, player.transform.position.x);
        // The game-over panel appears only after a delay. Time is then frozen and the player
        // sprite is hidden.
        Run(0.5f);
        Assert.True(player.gameOver.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.False(player.GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void FlagRisesAndDelayedRespawnReturnsThePlayer()
    {
        var player = Level();
        var flag = Make("Untagged", 4, 1.2f);
        var animator = flag.AddComponent<Animator>();
        flag.AddComponent<SpawnpointFlag>();
        var respawn = new GameObject().AddComponent<DelayInRespawning>();
        respawn.respawnDelay = 1;
        Engine.Frame(Frame);
        // The flag's "UP" trigger must not fire until the player passes the flag at x = 4.
        Assert.Empty(animator.triggers);
        Input.Press(KeyCode.RightArrow);
        Run(1);
        Input.Release(KeyCode.RightArrow);
        Assert.Contains("UP", animator.triggers);
        respawn.Respawn();
        // With a one-second respawn delay, the player is still past the flag at 0.9 s and back at
        // x = 0 by 1.1 s.
        Run(0.9f);
        Assert.True(player.transform.position.x > 4);
        Run(0.2f);
        Assert.Equal(0, player.transform.position.x);
    }

    [Fact]
    public void FinishShowsTheWinPanelAndUnlocksTheNextLevel()
    {
        var player = Level();
        Make("Untagged", 3, 1.2f).AddComponent<NextScene>().levelTag = "Level2";
        Input.Press(KeyCode.RightArrow);
        Run(1);
        Assert.True(player.Win.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // Reaching the finish stores 1 under the key given in levelTag, which unlocks that level.
        Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
    }
}
