/*
 * Moves the player on a 10-unit grid in response to button calls. MoveForwards and the turn
 * methods start one-second coroutines that lerp position or rotation, and isMoving and isTurning
 * stop a new step or turn from starting while one is running. facingDirection sets the step
 * vector, and it picks where the player is placed when the scene with build index 2 loads.
 * Colliding with a named door object reverses the recorded direction, plays a door sound and loads
 * that room's scene two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerMovement : MonoBehaviour
{
    public enum Direction { FORWARDS, BACKWARDS, LEFT, RIGHT};
    Vector3 targetPosition = Vector3.zero;
    Vector3 targetRotation = Vector3.zero;

    Transform playerTransform;
    public AudioClip doorOpen;
    public AudioClip levelStartStinger;
    public AudioClip atmosphere;
    public AudioClip walking;

    /// <summary>
    /// Set on the first scene-2 load whether or not music is on, so the stinger is never tried
    /// again while this component lives.
    /// </summary>
    private bool hasStingerPlayed;
    private bool isMoving;
    private bool isTurning;
    /// <summary>
    /// Defaults to FORWARDS. Each turn updates it, and each collision reverses it.
    /// </summary>
    private Direction facingDirection;

    void OnLevelWasLoaded(int level)
    {
        if (level == 2)
        {
            // The transform is cached only here, so MoveForwards and the turn methods depend on
            // scene 2 having loaded at least once.
            playerTransform = GetComponent<Transform>();

            // The placement follows the direction recorded on leaving. Entering a door while
            // facing LEFT flips it to RIGHT, so the player comes back at (-10, 0, 10) with a yaw
            // of 90.
            switch (facingDirection)
            {
                case Direction.FORWARDS:
                    playerTransform.eulerAngles = new Vector3(0, 0, 0);
                    playerTransform.position = new Vector3(0, 0, 0);
                    break;
                case Direction.BACKWARDS:
                    playerTransform.eulerAngles = new Vector3(0, 180, 0);
                    playerTransform.position = new Vector3(0, 0, 20);
                    break;
                case Direction.LEFT:
                    playerTransform.eulerAngles = new Vector3(0, -90, 0);
                    playerTransform.position = new Vector3(10, 0, 10);
                    break;
                case Direction.RIGHT:
                    playerTransform.eulerAngles = new Vector3(0, 90, 0);
                    playerTransform.position = new Vector3(-10, 0, 10);
                    break;
            }

            if (!hasStingerPlayed)
            {
                if (MainMenuButtons.isMusicOn)
                {
                    AudioSource.PlayClipAtPoint(levelStartStinger, playerTransform.position, 1.0f);
                }
                hasStingerPlayed = true;
            }
            // The atmosphere clip plays at half volume on every scene-2 load while music is on.
            if (MainMenuButtons.isMusicOn)
            {
                AudioSource.PlayClipAtPoint(atmosphere, playerTransform.position, 0.5f);
            }
        }
    }

    public void MoveForwards()
    {
        Vector3 startingPos = playerTransform.position;

        // The step is 10 units along the facing axis: FORWARDS +z, BACKWARDS -z, LEFT -x, RIGHT
        // +x. Facing LEFT from (0, 0, 0) gives a target of (-10, 0, 0).
        if (facingDirection == Direction.FORWARDS)
        {
            targetPosition = startingPos + new Vector3(0, 0, 10);
        }
        else if (facingDirection == Direction.BACKWARDS)
        {
            targetPosition = startingPos + new Vector3(0, 0, -10);
        }
        else if (facingDirection == Direction.LEFT)
        {
            targetPosition = startingPos + new Vector3(-10, 0, 0);
        }
        else
        {
            targetPosition = startingPos + new Vector3(10, 0, 0);
        }

        // The request is dropped if a step is already running or if a Walls-layer collider crosses
        // the line to the target.
        if (!isMoving && isLegalMove(startingPos, targetPosition))
        {
            StartCoroutine(Move(startingPos, targetPosition));
        }
    }

    bool isLegalMove(Vector3 originalPosition, Vector3 targetPosition)
    {
        Debug.DrawLine(originalPosition, targetPosition, Color.black);
        // The mask keeps only the Walls layer, so colliders on other layers don't block a step.
        if (Physics.Linecast(originalPosition, targetPosition, 1 << LayerMask.NameToLayer("Walls")))
        {
            return false;
        }
        return true;
    }

    IEnumerator Move(Vector3 originalPosition, Vector3 targetPosition)
    {
        float timer = 0.0f;
        isMoving = true;
        if (MainMenuButtons.areSoundsOn)
        {
            AudioSource.PlayClipAtPoint(walking, playerTransform.position, 1.0f);
        }
        // Lerping with the raw timer makes a step take about one second at any frame rate; at
        // timer 0.5 the player is halfway.
        while (timer <= 1.0f)
        {
            timer += Time.deltaTime;
            // The frame where the timer passes 1 is left to the snap below, so the step ends
            // exactly on the target.
            if (timer < 1.0f)
            {
                playerTransform.position = Vector3.Lerp(originalPosition, targetPosition, timer);
            }
            yield return null;
        }
        playerTransform.position = targetPosition;
        isMoving = false;
    }

    public void TurnAround()
    {
        if (isTurning)
        {
            return;
        }
        Vector3 startingRotation = playerTransform.eulerAngles;
        // The turn is relative to the current euler angles. The enum changes at once, while the
        // rotation animates over the next second.
        targetRotation = startingRotation + new Vector3(0, 180, 0);

        if (facingDirection == Direction.FORWARDS)
        {
            facingDirection = Direction.BACKWARDS;
        }
        else if (facingDirection == Direction.BACKWARDS)
        {
            facingDirection = Direction.FORWARDS;
        }
        else if (facingDirection == Direction.LEFT)
        {
            facingDirection = Direction.RIGHT;
        }
        else
        {
            facingDirection = Direction.LEFT;
        }

        StartCoroutine(Rotate(startingRotation, targetRotation));
    }

    public void TurnLeft()
    {
        if (isTurning)
        {
            return;
        }
        Vector3 startingRotation = playerTransform.eulerAngles;
        targetRotation = startingRotation + new Vector3(0, -90, 0);

        // Turning left cycles FORWARDS, LEFT, BACKWARDS, RIGHT.
        if (facingDirection == Direction.FORWARDS)
        {
            facingDirection = Direction.LEFT;
        }
        else if (facingDirection == Direction.BACKWARDS)
        {
            facingDirection = Direction.RIGHT;
        }
        else if (facingDirection == Direction.LEFT)
        {
            facingDirection = Direction.BACKWARDS;
        }
        else
        {
            facingDirection = Direction.FORWARDS;
        }

        StartCoroutine(Rotate(startingRotation, targetRotation));
    }

    public void TurnRight()
    {
        if (isTurning)
        {
            return;
        }
        Vector3 startingRotation = playerTransform.eulerAngles;
        targetRotation = startingRotation + new Vector3(0, 90, 0);

        // Turning right cycles the other way: FORWARDS, RIGHT, BACKWARDS, LEFT.
        if (facingDirection == Direction.FORWARDS)
        {
            facingDirection = Direction.RIGHT;
        }
        else if (facingDirection == Direction.BACKWARDS)
        {
            facingDirection = Direction.LEFT;
        }
        else if (facingDirection == Direction.LEFT)
        {
            facingDirection = Direction.FORWARDS;
        }
        else
        {
            facingDirection = Direction.BACKWARDS;
        }

        StartCoroutine(Rotate(startingRotation, targetRotation));
    }

    IEnumerator Rotate(Vector3 originalRotation, Vector3 targetRotation)
    {
        float timer = 0.0f;
        isTurning = true;

        while (timer <= 1.0f)
        {
            timer += Time.deltaTime;
            if (timer < 1.0f)
            {
                // The angles are lerped component by component. A left turn from 0 moves toward
                // -90 and reaches -45 at half a second.
                playerTransform.eulerAngles = Vector3.Lerp(originalRotation, targetRotation, timer);
            }
            yield return null;
        }
        playerTransform.eulerAngles = targetRotation;
        isTurning = false;
    }

    void OnCollisionEnter(Collision collision)
    {
        // Every collision reverses facingDirection without rotating the transform. For doors, this
        // sets the direction used to place the player on returning to scene 2.
        if (facingDirection == Direction.FORWARDS)
        {
            facingDirection = Direction.BACKWARDS;
        }
        else if (facingDirection == Direction.BACKWARDS)
        {
            facingDirection = Direction.FORWARDS;
        }
        else if (facingDirection == Direction.LEFT)
        {
            facingDirection = Direction.RIGHT;
        }
        else
        {
            facingDirection = Direction.LEFT;
        }
        // The collider's object name must match exactly, and each door name is also the scene that
        // gets loaded.
        switch (collision.collider.name)
        {
            case "Trophy_Room":
                if (MainMenuButtons.areSoundsOn)
                {
                    AudioSource.PlayClipAtPoint(doorOpen, playerTransform.position, 1.0f);
                }
                StartCoroutine(OpenDoor("Trophy_Room"));
                break;
            case "Armoury":
                if (MainMenuButtons.areSoundsOn)
                {
                    AudioSource.PlayClipAtPoint(doorOpen, playerTransform.position, 1.0f);
                }
                StartCoroutine(OpenDoor("Armoury"));
                break;
            case "Torture_Chamber":
                if (MainMenuButtons.areSoundsOn)
                {
                    AudioSource.PlayClipAtPoint(doorOpen, playerTransform.position, 1.0f);
                }
                StartCoroutine(OpenDoor("Torture_Chamber"));
                break;
        }
    }

    IEnumerator OpenDoor(string scene)
    {
        // The scene loads about two seconds after the collision, counted in frame deltas.
        float timer = 2.0f;
        
        while (timer > 0.0f)
        {
            timer -= Time.deltaTime;
            yield return null;
        }
        SceneManager.LoadScene(scene);
    }
}
