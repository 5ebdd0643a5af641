/*
 * When an object tagged Player enters this trigger, loads the Corridor scene unless any of
 * PlayerCheck's roomOneCheck, roomTwoCheck or roomThreeCheck is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EntranceCheck3 : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            if (FindObjectOfType<PlayerCheck>().roomThreeCheck || FindObjectOfType<PlayerCheck>().roomTwoCheck ||FindObjectOfType<PlayerCheck>().roomOneCheck)
            {
                return;
            }
            else
            {
                SceneManager.LoadScene("Corridor");
            }
        }
    }
}
