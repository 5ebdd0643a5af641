/*
 * Forwards UI button presses to the persistent Player's PlayerMovement, fetched once in Start.
 * Backwards turns the player around rather than stepping back.
 */
using UnityEngine;

public class MovementButtons : MonoBehaviour {

    private Player player;
    private PlayerMovement playerMovement;

    // Use this for initialization
    void Start ()
    {
        player = Player.GetInstance;
        playerMovement = player.GetComponent<PlayerMovement>();
	}

    public void Forwards()
    {
        playerMovement.MoveForwards();
    }

    public void Backwards()
    {
        playerMovement.TurnAround();
    }

    public void Left()
    {
        playerMovement.TurnLeft();
    }

    public void Right()
    {
        playerMovement.TurnRight();
    }

}
