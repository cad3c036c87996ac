using UnityEngine;

/// <summary>
/// The level's player script, on the marker. A tap inside the safe zone is a hit, which replaces the
/// zone; a tap outside it ends the round. Enough hits complete the level.
/// </summary>
public class Player_Controller : MonoBehaviour
{
    public static bool move, gameOver, complete, hit, delete, destroyed, stopInstantiate, lost;
    public int hitsToPass = 5;
    int hits;
    bool moving;

    // Start is called before the first frame update
    void Start()
    {
        // The flags are static and outlive a scene, so a reloaded level starts with them cleared.
        move = gameOver = complete = hit = delete = destroyed = stopInstantiate = lost = false;
    }

    // Update is called once per frame
    void Update()
    {
        // PingPong.Start clears move, so the marker is set moving on the first frame instead.
        if (moving == false)
        {
            move = true;
            moving = true;
        }

        // The hit zone removed itself last frame; the new zone must not see delete.
        delete = false;

        if (Input.GetMouseButtonDown(0) && PingPong.okay && !gameOver && !complete)
        {
            if (Safe_Zone.safe)
            {
                Hit();
            }
            else
            {
                gameOver = true;
                Lose();
            }
        }
    }

    void Hit()
    {
        hit = true;
        hits++;
        if (Passed())
        {
            complete = true;
            stopInstantiate = true;
            move = false;
        }
        else
        {
            delete = true;
            destroyed = true;
        }
    }

    protected virtual bool Passed()
    {
        return hits >= hitsToPass;
    }

    protected virtual void Lose()
    {
        lost = true;
    }
}
