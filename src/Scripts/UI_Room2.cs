/*
 * Room two's buttons. Fight and Leave return to the Corridor. Search sets relic two and
 * roomTwoCheck only once the room-one fight has been used, and otherwise returns to the Corridor.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UI_Room2 : MonoBehaviour
{
    
    public void Fight()
    {
        SceneManager.LoadScene("Corridor");
    }
    public void Search()
    {

        if(FindObjectOfType<PlayerCheck>().roomOneFightUsed)
        {
            FindObjectOfType<PlayerCheck>().relicTwoAvailable = true;
            FindObjectOfType<PlayerCheck>().roomTwoCheck = true;
        }
        else
        {
            SceneManager.LoadScene("Corridor");
        }
    }
    public void Leave()
    {
        Debug.Log("Leave");
        SceneManager.LoadScene("Corridor");
    }

}
