/*
 * Builds the one scene from fresh objects on every load, then runs a console loop that hands at
 * most one pressed key to the input stub, advances one frame and sleeps 20 ms until the
 * application stops.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Game
{
    static GameObject[] Scene() =>
    [
        new("Hurtsound", new AudioSource()),
        new("Spawner", new Spawn { objectToSpawn = new("Water", new Water(), new Rigidbody(), new Collider()) { tag = "Water" } }),
        new("Bottle", new Rigidbody { useGravity = false }, new AudioSource(), new Collider(), new Bottle
        {
            scoreText = new("Score: "),
            highscoreText = new(),
            livesText = new("Lives: "),
            deathScreen = new("Game over", new Animation())
        }),
        new("Keys", new restart(), new Exit())
    ];

    public static void Load() { SceneManager.scenes = [Scene]; SceneManager.LoadScene(0); }

    static void Main()
    {
        Load();
        while (Application.isPlaying)
        {
            // The cast holds because ConsoleKey values for Escape, Spacebar and the arrows equal
            // these KeyCode numbers; with no key waiting, input resets to null.
            Input.key = Console.KeyAvailable ? (KeyCode)Console.ReadKey(true).Key : null;
            GameObject.Frame();
            System.Threading.Thread.Sleep(20);
        }
    }
}
