/*
 * When this object falls to hurtZone without being caught, it takes one life from the Bottle,
 * plays the hurt sound and destroys itself.
 */
using UnityEngine;

public class Water : MonoBehaviour
{
    private AudioSource source;

    public float hurtZone = -5;

    void Awake()
    {
        source = GameObject.Find("Hurtsound").GetComponent<AudioSource>();
    }
    // Update is called once per frame
    void Update()
    {
        if (transform.position.y <= hurtZone)
        {
            GameObject.Find("Bottle").GetComponent<Bottle>().life--;
            source.Play();
            Destroy(this.gameObject);
        }
    }
}
