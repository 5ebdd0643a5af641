/*
 * Keeps the Player object across scene loads; GetInstance finds it on first access and caches it
 * afterwards.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    private static Player instance = null;

    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    public static Player GetInstance
    {
        get
        {
            if (instance == null)
            {
                instance = (Player)FindObjectOfType(typeof(Player));
            }
            return instance;
        }
    } 


}
