/*
 * Plays the Medium (scene 2) and Hard (scene 3) rounds through commands and Play.Follow, which
 * steers the player under the lowest falling object with a tag. The tests cover wave spawning,
 * scoring, losing lives, the bonus event at score 5, the day and night cycle, pausing with Escape,
 * and the game-over menu.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests
{
    [Theory]
    [InlineData(2, 1)]
    [InlineData(3, 2)]
    public void WavesFallAndTheCaughtFruitScoresWhileABombCostsALife(int scene, int bombsPerWave)
    {
        Play.Boot(scene);
        Transform player = GameObject.Find("player").transform;
        // Fifty frames of moving right put the player at x = 8; the score still reads 0 after the
        // first wave has gone, so none of that wave is caught there.
        Play.Run("right 50");
        Assert.Equal(8f, player.position.x, 3);
        // At frame 300 an arrow warning is on screen and no fruit yet; 30 frames later the arrow
        // is gone and the wave has spawned: one fruit, plus one bomb on Medium or two on Hard.
        Play.Run("wait 250");
        Assert.NotNull(GameObject.Find("Arrow2(Clone)"));
        Assert.Empty(Play.Tagged("Fruit"));
        Play.Run("wait 30");
        Assert.Null(GameObject.Find("Arrow2(Clone)"));
        GameObject[] wave = Play.Tagged("Fruit").Concat(Play.Tagged("Bomb")).ToArray();
        Assert.Single(Play.Tagged("Fruit"));
        Assert.Equal(bombsPerWave, Play.Tagged("Bomb").Length);
        Play.Run("wait 100");
        // Destroyed objects compare equal to null through Unity's overloaded ==, so this holds
        // once every object of the wave has been removed, 100 frames after it appeared.
        Assert.All(wave, o => Assert.True(o == null));
        Assert.Equal("0", Play.Text("ScoreText"));

        // Follow keeps the player under the lowest fruit until one is caught, then under the
        // lowest bomb until health reads 4.
        Play.Follow("Fruit", () => Play.Text("ScoreText") == "1");
        Play.Follow("Bomb", () => Play.Text("HealthText") == "4");
        // One frame after the bomb hit, the camera shakes, the explosion plays within 1.2 units of
        // the player's x and between y = -3.5 and -1.5, its sound plays on the player and the
        // player shows its bombed sprite.
        Play.Run("wait 1");
        Assert.Equal("BombShake", GameObject.Find("Main Camera").GetComponent<Animator>().lastTrigger);
        Animator explosion = GameObject.Find("Explosion").GetComponent<Animator>();
        Assert.Equal("BombExplosion", explosion.lastTrigger);
        Assert.InRange(explosion.transform.position.x, player.position.x - 1.2f, player.position.x + 1.2f);
        Assert.InRange(explosion.transform.position.y, -3.5f, -1.5f);
        Assert.Equal("Explosion", player.GetComponent<AudioSource>().lastPlayed.name);
        Assert.Equal("PlayerBomb1", player.GetComponent<SpriteRenderer>().sprite.name);
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    public void AtScore5TheBonusEventRuns421Frames(int scene)
    {
        Play.Boot(scene);
        Transform player = GameObject.Find("player").transform;
        // Catching five fruit starts the bonus event: a red screen flash, the event banner and, on
        // Medium, a fruit rain animation.
        Play.Follow("Fruit", () => Play.Text("ScoreText") == "5");
        Assert.Equal("TriggerIfEventOccurs", GameObject.Find("RedScreen").GetComponent<Animator>().lastTrigger);
        Assert.NotNull(GameObject.Find("EventBanner"));
        Assert.True(scene == 3 || GameObject.Find("FruitRainAnim") != null);
        // After ten frames of moving left the siren sits 0.2 units right of the player, and the
        // game runs at 1.6 times speed.
        Play.Run("left 10");
        GameObject siren = GameObject.Find("Siren(Clone)");
        Assert.Equal(player.position.x + 0.2f, siren.transform.position.x, 3);
        Assert.Equal(1.6f, Time.timeScale);
        // Escape during the event drops the time scale to 0, and a second Escape brings back 1.6
        // rather than 1, so resuming keeps the event's speed.
        Play.Run("esc");
        Play.Run("wait 1");
        Assert.Equal(0f, Time.timeScale);
        Play.Run("esc");
        Play.Run("wait 1");
        Assert.Equal(1.6f, Time.timeScale);
        HashSet<GameObject> fruit = new HashSet<GameObject>();
        HashSet<GameObject> bombs = new HashSet<GameObject>();
        // The frame count carries on from 16 to 421; the sets gather every distinct fruit and bomb
        // seen during the event, and the test expects fruit to outnumber bombs more than two to
        // one.
        for (int frame = 16; frame <= 421; frame++)
        {
            fruit.UnionWith(Play.Tagged("Fruit"));
            bombs.UnionWith(Play.Tagged("Bomb"));
            Play.Run("wait 1");
            if (frame == 100)
            {
                Assert.Equal("6", Play.Text("EventLeftSec"));
            }
        }
        Assert.True(fruit.Count > 2 * bombs.Count);
        Assert.NotNull(GameObject.Find("EventBanner"));
        // One frame past the 421st the banner, countdown and siren are gone, and Escape then
        // pauses at 0 as usual.
        Play.Run("wait 1");
        Assert.Null(GameObject.Find("EventBanner"));
        Assert.Null(GameObject.Find("EventLeftSec"));
        Assert.True(siren == null);
        Play.Run("esc");
        Play.Run("wait 1");
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void DayAndNightSwitchTheSkyAndGround()
    {
        // The sky turns to night at frame 600 and back to day 600 frames later, with the ground
        // sprite switching alongside it.
        Play.Boot(2);
        SpriteRenderer sky = GameObject.Find("Sky").GetComponent<SpriteRenderer>();
        SpriteRenderer ground = GameObject.Find("Ground").GetComponent<SpriteRenderer>();
        Play.Run("wait 599");
        Assert.Equal("DaySky", sky.sprite.name);
        Play.Run("wait 1");
        Assert.Equal("NightSky", sky.sprite.name);
        Assert.Equal("NightGround", ground.sprite.name);
        Play.Run("wait 600");
        Assert.Equal("DaySky", sky.sprite.name);
        Assert.Equal("DayGround", ground.sprite.name);
    }

    [Theory]
    [InlineData(2, "Medium")]
    [InlineData(3, "Hard")]
    public void EscapePausesAndResumesAndTheMenuLeadsToAFreshRound(int scene, string round)
    {
        Play.Boot(scene);
        // With no pause menu open, Resume is expected to be absent, so the click fails.
        Assert.False(Program.Click("Resume"));
        Play.Run("wait 300");
        Play.Run("esc");
        Assert.NotNull(GameObject.Find("PauseMenu"));
        Assert.Equal(0f, Time.timeScale);
        // While the time scale is 0, 100 frames pass and the wave due at frame 330 has not
        // spawned.
        Play.Run("wait 100");
        Assert.Empty(Play.Tagged("Fruit"));
        Play.Run("esc");
        Assert.Null(GameObject.Find("PauseMenu"));
        // Reopening the pause menu and clicking Resume closes it and restores a time scale of 1.
        Play.Run("esc");
        Assert.True(Program.Click("Resume"));
        Assert.Null(GameObject.Find("PauseMenu"));
        Assert.Equal(1f, Time.timeScale);
        Play.Run("esc");
        // From the pause menu, Menu loads the main menu, and the chosen round starts afresh: its
        // first fruit is there by frame 330, and while paused it keeps its height for 60 frames.
        Program.Click("Menu");
        Play.Run("wait 1");
        Assert.Equal("Menu", Play.Scene);
        Program.Click(round);
        Play.Run("wait 330");
        Assert.Single(Play.Tagged("Fruit"));
        Play.Run("esc");
        float y = Play.Tagged("Fruit")[0].transform.position.y;
        Play.Run("wait 60");
        Assert.Equal(y, Play.Tagged("Fruit")[0].transform.position.y);
        Program.Click("Quit");
        Assert.True(Application.hasQuit);
    }

    [Theory]
    [InlineData(2, "Medium")]
    [InlineData(3, "Hard")]
    public void AtNoLivesTheGameOverMenuShowsAndRetryOrMenuLeaves(int scene, string round)
    {
        Play.Boot(scene);
        // Follow walks the player into bombs until health reads 0; the game-over menu then shows
        // without stopping time, and Escape opens no pause menu over it.
        Play.Follow("Bomb", () => Play.Text("HealthText") == "0");
        Play.Run("wait 1");
        Assert.NotNull(GameObject.Find("GameOverMenu"));
        Assert.Equal(1f, Time.timeScale);
        Play.Run("esc");
        Assert.Null(GameObject.Find("PauseMenu"));
        // Two hundred frames later no fruit has spawned and the game-over text has been triggered
        // exactly once.
        Play.Run("wait 200");
        Assert.Empty(Play.Tagged("Fruit"));
        Assert.Equal(1, GameObject.Find("GameOverText").GetComponent<Animator>().triggerCount);
        // Retry reloads the same round with the game-over menu gone; losing again and clicking
        // Menu returns to the main menu.
        Program.Click("Retry");
        Play.Run("wait 1");
        Assert.Equal(round, Play.Scene);
        Assert.Null(GameObject.Find("GameOverMenu"));
        Play.Follow("Bomb", () => Play.Text("HealthText") == "0");
        Play.Run("wait 1");
        Program.Click("Menu");
        Play.Run("wait 1");
        Assert.Equal("Menu", Play.Scene);
    }
}
