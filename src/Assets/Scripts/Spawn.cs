/*
 * Spawns copies of a prefab at a random x within ±range, 12 units above this object, starting
 * three seconds after Start.
 */
using UnityEngine;

public class Spawn : MonoBehaviour
{
    public GameObject objectToSpawn;
    public float startRate = 0.2f;
    public float increaseRate = 0.05f;
    public float range = 4.5f;

    private float rate;
    private float lastSpawnTime;

    void Start()
    {
        rate = startRate;
        lastSpawnTime = Time.time + 3;
    }

    void Update()
    {
        if (lastSpawnTime < Time.time)
        {
            Instantiate(objectToSpawn, new Vector3(Random.Range(-range, range), transform.position.y+12, -1), Quaternion.identity);
            rate += increaseRate;
            // The interval is 1/rate. For example, the first spawn raises the rate to 0.25, giving
            // a 4 s wait.
            lastSpawnTime = Time.time + (1 / rate);
        }
    }
}
