/*
 * Drives room one's buttons. Start caches the object's AudioSources, with music at index 0 and a
 * taunt at index 1, and starts the music if it is enabled. Fight marks the fight as used and sends
 * a DAMAGE message to the player's handler, which only delivers it if DAMAGE is in its messages
 * list. Search grants relic one only after a fight and otherwise returns to the Corridor.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UI_Room1 : MonoBehaviour
{
    AudioSource[] sounds;
    public int damage = 25;

    void Start()
    {
        sounds = GetComponents<AudioSource>();
        if (MainMenuButtons.isMusicOn)
        {
            sounds[0].Play();
        }
    }

    public void Fight()
    {
        FindObjectOfType<PlayerCheck>().roomOneFightUsed = true;
        DamageData data = new DamageData();
        data.damage = damage;
        Player.GetInstance.GetComponent<MessageHandler>().GiveMessage(MessageTypes.DAMAGE, gameObject, data);
    }
    public void Search()
    {
        if (FindObjectOfType<PlayerCheck>().roomOneFightUsed)
        {
            FindObjectOfType<PlayerCheck>().relicOneAvailable = true;
        }
        else
        {
            SceneManager.LoadScene("Corridor");
        }
    }
    public void Leave()
    {
        StartCoroutine(playTaunt());
    }

    IEnumerator playTaunt()
    {
        // The Corridor loads about 2.5 seconds after Leave, and the music stops just before.
        float timer = 2.5f;

        if (MainMenuButtons.areSoundsOn)
        {
            sounds[1].Play();
        }
        while (timer > 0.0f)
        {
            timer -= Time.deltaTime;
            yield return null;
        }
        
        sounds[0].Stop();


        SceneManager.LoadScene("Corridor");
    }
}
