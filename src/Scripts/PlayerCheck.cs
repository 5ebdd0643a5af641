/*
 * Holds progress flags for the three rooms, their relics and their rituals; room and entrance
 * scripts read and set several of them through FindObjectOfType. Start resets them all, with
 * roomThreeCheck and the three ritual flags starting true.
 */
using UnityEngine;

public class PlayerCheck : MonoBehaviour
{
    public bool roomOneCheck;
    public bool roomTwoCheck;
    public bool roomThreeCheck;

    public bool roomOneFightUsed;
    public bool roomTwoSearchUsed;
    public bool roomTwoFightUsed;


    public bool relicOneAvailable;
    public bool relicTwoAvailable;
    public bool relicThreeAvailable;

    public bool ritualOneAvailable;
    public bool ritualTwoAvailable;
    public bool ritualThreeAvailable;

    void Start()
    {
        // Start overwrites any values set in the inspector.
        roomOneCheck = false;
        roomTwoCheck = false;
        roomThreeCheck = true;

        roomOneFightUsed = false;
        roomTwoSearchUsed = false;
        roomTwoFightUsed = false;

        relicOneAvailable = false;
        relicTwoAvailable = false;
        relicThreeAvailable = false;

        ritualOneAvailable = true;
        ritualTwoAvailable = true;
        ritualThreeAvailable = true;
    }
}
