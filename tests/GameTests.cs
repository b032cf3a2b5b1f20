/*
 * Drives the game without the console loop: each test reseeds a stored high score of 3, reloads
 * the scene, steps frames by hand and checks movement, catching, missing, game over, spawning,
 * restart and quit through the stub engine's state.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    Bottle Bottle => GameObject.Find("Bottle").GetComponent<Bottle>();
    GameObject[] Drops => GameObject.FindGameObjectsWithTag("Water");

    public GameTests() { PlayerPrefs.SetFloat("HighScore", 3); Game.Load(); }
    /// <summary>
    /// The key is set once, before the loop, so it stays held for all n frames.
    /// </summary>
    void Frames(int n, KeyCode? key = null) { for (Input.key = key; n-- > 0;) GameObject.Frame(); }
    /// <summary>
    /// Steps one frame at a time until a drop exists, then returns the first one.
    /// </summary>
    GameObject Drop() { while (Drops.Length == 0) Frames(1); return Drops[0]; }

    [Fact] public void Moving() { Frames(300, KeyCode.RightArrow); Assert.Equal(5, Bottle.transform.position.x); }
    [Fact] public void Catching() { Drop().position.x = 0.5f; Frames(100); Assert.Equal(1, Bottle.points); }
    [Fact] public void MissingAndGameOver()
    {
        Drop().position.x = 3; Frames(100); Assert.Equal(2, Bottle.life);
        Drop(); Bottle.points = 5; Bottle.life = 0; Frames(1); Assert.Null(GameObject.Find("Spawner")); Assert.Empty(Drops); Assert.Equal(5, PlayerPrefs.GetFloat("HighScore"));
    }
    [Fact] public void Spawning()
    {
        Frames(145); Assert.Empty(Drops); Frames(10);
        Assert.InRange(Drops[0].position.x, -4.5f, 4.5f); Assert.Equal(12, Drops[0].position.y, 0);
    }
    [Fact] public void Restarting() { Bottle.points = 2; Bottle.life = 0; Frames(1, KeyCode.Space); Assert.Equal("Highscore: 3", Bottle.highscoreText.text); }
    [Fact] public void Quitting() { Frames(1, KeyCode.Escape); Assert.False(Application.isPlaying); }
}
