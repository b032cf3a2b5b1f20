/*
 * Quits the application whenever Escape is pressed.
 */
using UnityEngine;

public class Exit : MonoBehaviour
{
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
