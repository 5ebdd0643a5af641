/*
 * Handles main-menu buttons: entering loads the Corridor scene, running away quits, and two static
 * flags toggle music and sounds. Start plays the atmosphere clip at the Player object's position.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuButtons : MonoBehaviour {

    private Transform playerTransform;
    /// <summary>
    /// Static, so other scripts read these flags across scene loads before playing clips; both
    /// start true.
    /// </summary>
    public static bool isMusicOn = true;
    public static bool areSoundsOn = true;
    public AudioClip atmosphere;

	// Use this for initialization
	void Start ()
    {
        playerTransform = GameObject.Find("Player").GetComponent<Transform>();
        AudioSource.PlayClipAtPoint(atmosphere, playerTransform.position, 1.0f);
    }

    public void EnterCastle()
    {
        SceneManager.LoadScene("Corridor");
    }

    public void RunAway()
    {
        Application.Quit();
    }

    public void ToggleMusic()
    {
        isMusicOn = !isMusicOn;
    }

    public void ToggleSounds()
    {
        areSoundsOn = !areSoundsOn;
    }

}
