/*
 * Moves the player's object along the x axis from horizontal input and catches objects tagged
 * "Water" for points. It shows score, lives and highscore text. Other scripts lower `life`, and
 * when it reaches zero `Die` stops spawning, clears the remaining water, saves a better score and
 * plays the death screen animation.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Bottle : MonoBehaviour
{
    // Bottle move variables
    public float speed = 3;
    public float constraintDistance = 5;
    public float health = 3;

    // Canvas variables
    public float points;
    public Text scoreText;
    public Text highscoreText;
    public Text livesText;
    public GameObject deathScreen;

    private AudioSource source;

    [HideInInspector]
    public float life;
    private float currentPos;
    private float highscore;
    private Rigidbody rb;

    void Awake()
    {
        rb = GetComponent<Rigidbody>();
        currentPos = 0;
        points = 0;
        life = health;
        source = GetComponent<AudioSource>();
        // GetFloat returns 0 when no highscore has been saved yet.
        highscore = PlayerPrefs.GetFloat("HighScore");
        highscoreText.text = "Highscore: " + highscore;

    }

    void Update()
    {
        float h = Input.GetAxis("Horizontal");

        //movement
        currentPos += h * speed * Time.deltaTime;
        // With speed 3 and full input, 0.1 s adds 0.3, but the position never passes ±5.
        currentPos = Mathf.Clamp(currentPos, -constraintDistance, constraintDistance);

        //score and lives
        scoreText.text = points.ToString();
        // Clamping to the range 0 to health keeps the shown lives from going negative.
        life = Mathf.Clamp(life, 0, health);
        livesText.text = life.ToString();

        //death condition
        if (life <= 0)
        {
            Die();
        }
    }

    void FixedUpdate()
    {
        // The position is computed in Update and only applied here, with y and z held at 0.
        rb.transform.position = new Vector3(currentPos, 0, 0);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Water"))
        {
            points++;
            source.Play();
            Destroy(other.gameObject);
        }
    }

    void Die()
    {
        //stop spawning
        Destroy(GameObject.Find("Spawner"));

        //delete all leaking water objects
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("Water");
        for (int i = 0; i < gameObjects.Length; i++)
        {
            Destroy(gameObjects[i]);
        }

        //highscore handling
        if (points > highscore)
        {
            PlayerPrefs.SetFloat("HighScore", points);
        }

        //show death screen
        deathScreen.GetComponent<Animation>().Play();
        //disable bottle movement
        Destroy(this.GetComponent<Bottle>());
    }
}
