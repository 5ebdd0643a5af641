/*
 * ExitRoom logs a message, then loads the Corridor scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Armoury : MonoBehaviour
{
    public void ExitRoom()
    {
        Debug.Log("Flee");
        SceneManager.LoadScene("Corridor");
    }
}
