/*
 * Room three's buttons and audio. Start caches the AudioSources and runs a coroutine that plays
 * the taunt at index 0, waits four seconds, then starts the music at index 1. Search succeeds only
 * once roomTwoCheck is set: it grants relic three and sets roomThreeCheck and searchDone, and
 * otherwise it returns to the Corridor.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UI_Room3 : MonoBehaviour
{
    private bool searchDone;
    AudioSource[] sounds;

    void Start()
    {
        sounds = GetComponents<AudioSource>();
        StartCoroutine(playTauntStartBattle());
    }

    public void Fight()
    {
        // After a successful search Fight does nothing; before one, it leaves for the Corridor.
        if(searchDone)
        {
            return;
        }
        else
        {
            SceneManager.LoadScene("Corridor");
        }
    }
    public void Search()
    {

        if (FindObjectOfType<PlayerCheck>().roomTwoCheck)
        {
            FindObjectOfType<PlayerCheck>().relicThreeAvailable = true;
            FindObjectOfType<PlayerCheck>().roomThreeCheck = true;

            searchDone = true;
        }
        else
        {
            SceneManager.LoadScene("Corridor");
        }
    }

    public void Leave()
    {
        sounds[1].Stop();
        SceneManager.LoadScene("Corridor");
    }

    IEnumerator playTauntStartBattle()
    {
        if (MainMenuButtons.areSoundsOn)
        {
            sounds[0].Play();
        }
        // The taunt is started only when sounds are on, but the wait before the music runs either
        // way.
        float timer = 4.0f;


        while (timer > 0.0f)
        {
            timer -= Time.deltaTime;
            yield return null;
        }

        if (MainMenuButtons.isMusicOn)
        {
            sounds[1].Play();
        }
    }
}
