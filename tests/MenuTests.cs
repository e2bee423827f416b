/*
 * Runs the menu scene through MenuScene.Main with step lists, then advances the shared clock with
 * Engine.Run and checks positions, active flags and the loaded level. Each Main call reloads the
 * level but leaves Engine.time and Input.touches as they were.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    static GameObject Find(string name) => GameObject.Find(name);

    static float Y(string name) => Find(name).transform.position.y;

    [Fact]
    public void OpenMenu()
    {
        // Main keeps this touch, so the first frames see a Moved phase, not a Began one.
        Input.touches = [new Touch { phase = TouchPhase.Moved }];
        MenuScene.Main(["0.25"]);
        Assert.Equal(4f, Y("Camera"));
        Assert.NotNull(((AudioSource)Find("AudioSource").components[0]).clip);
        Engine.Run(5.8f);
        Assert.Equal(-0.02f, Y("_moreGames"));
        Assert.False(Find("_soundEffects").activeSelf);
        Engine.Run(1);
        Assert.True(Find("_soundEffects").activeSelf);
    }

    [Fact]
    public void TapToSkip()
    {
        MenuScene.Main(["0.1", "tap"]);
        Assert.Equal(2f, Y("Camera"));
        Engine.Run(1.6f);
        Assert.Equal(-0.02f, Y("_moreGames"));
        MenuScene.Main(["1.7", "tap", "5.2"]);
        Assert.True(Find("_soundEffects").activeSelf);
    }

    [Fact]
    public void Play()
    {
        MenuScene.Main(["2", "play", "0.4"]);
        Assert.True(Find("_play").transform.position.x < 0);
        Assert.Equal("Menu", Application.loadedLevelName);
        Engine.Run(0.2f);
        Assert.Equal("ThemeSelection", Application.loadedLevelName);
    }
}
