/*
 * Spawns a copy of safeZone at this object's x and a random y between yMin and yMax. It spawns
 * once when the start delay runs out, then once more each time Player_Controller.destroyed is set
 * while stopInstantiate is false.
 */
using UnityEngine;

public class Safe_Spawn : MonoBehaviour
{

    public bool onetime;
    public GameObject safeZone;
    public float yMax = -3.072f;
    public float yMin = 1.8f;
    public float timer = 1.2f;


    public void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;
        if (timer <= 0)
        {
            // onetime keeps the delayed spawn to a single zone, even though timer stays at 0 and
            // this check runs every frame after that.
            if (onetime == false)
            {
                Vector2 loc = new Vector2(transform.position.x, Random.Range(yMin, yMax));
                Instantiate(safeZone, loc, transform.rotation);

                onetime = true;

            }
            timer = 0;
        }

        if (Player_Controller.destroyed == true && Player_Controller.stopInstantiate == false)
        {


            SpawnSafeZone();




        }





    }

    public void SpawnSafeZone()
    {
       
            Vector2 loc = new Vector2(transform.position.x, Random.Range(yMin, yMax));
            Instantiate(safeZone, loc, transform.rotation);
       

        if (Player_Controller.destroyed == true)
        {
            // Clearing the flag limits this to one zone per destroy; if it stayed set, Update
            // would spawn a zone every frame.
            Player_Controller.destroyed = false;
        }


    }


}
