/*
 * Boots the intro scene and checks its timing frame by frame: the logo has faded and the falling
 * cue fires at frame 240, the fruit cue at 305, and the menu loads at frame 500. It also checks
 * that the music object present at boot is still the single one after the menu and a round load,
 * and that the menu buttons respond only once the menu is up.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IntroAndMenuTests
{
    [Fact]
    public void IntroFadesTheLogoFiresItsCuesAndLoadsTheMenuAtFrame500()
    {
        Play.Boot(0);
        Animator falling = GameObject.Find("Falling").GetComponent<Animator>();
        Animator fruit = GameObject.Find("Fruit").GetComponent<Animator>();
        Play.Run("wait 239");
        Assert.Null(falling.lastTrigger);
        Play.Run("wait 1");
        Assert.Equal(0f, GameObject.Find("Logo").GetComponent<Image>().canvasRenderer.GetAlpha());
        Assert.Equal("TriggerFalling", falling.lastTrigger);
        Play.Run("wait 64");
        Assert.Null(fruit.lastTrigger);
        Play.Run("wait 1");
        Assert.Equal("TriggerFruit", fruit.lastTrigger);
        Play.Run("wait 194");
        Assert.Equal("Intro", Play.Scene);
        Play.Run("wait 1");
        Assert.Equal("Menu", Play.Scene);
    }

    [Fact]
    public void TheFirstMusicObjectIsTheOneThatLivesOn()
    {
        Play.Boot(0);
        BGSoundScript first = Object.FindObjectsOfType<BGSoundScript>().Single();
        Play.Run("wait 500");
        Assert.Same(first, Object.FindObjectsOfType<BGSoundScript>().Single());
        Program.Click("Medium");
        Play.Run("wait 1");
        Assert.Same(first, Object.FindObjectsOfType<BGSoundScript>().Single());
    }

    [Theory]
    [InlineData("Medium")]
    [InlineData("Hard")]
    public void EachMenuButtonLoadsItsRound(string button)
    {
        Play.Boot(0);
        // Before frame 500 the intro is still showing, so the click is expected to fail; Retry is
        // expected to fail too, as it is not on the menu.
        Assert.False(Program.Click(button));
        Play.Run("wait 500");
        Assert.False(Program.Click("Retry"));
        Assert.True(Program.Click(button));
        Play.Run("wait 1");
        Assert.Equal(button, Play.Scene);
    }
}
