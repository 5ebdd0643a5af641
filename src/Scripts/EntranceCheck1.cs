/*
 * When an object tagged Player enters this trigger, loads the Corridor scene unless PlayerCheck's
 * roomTwoCheck or roomThreeCheck is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EntranceCheck1 : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            if(FindObjectOfType<PlayerCheck>().roomThreeCheck || FindObjectOfType<PlayerCheck>().roomTwoCheck)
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
