/*
 * Mirrors whether the player is inside this zone into the shared static safe flag each frame. It
 * pulses the zone's animation while Player_Controller.hit is set and plays the correct sound on a
 * click during a hit. It removes itself once Player_Controller.delete is set.
 */
using UnityEngine;

public class Safe_Zone : MonoBehaviour
{
    public static bool safe;
    public bool green;
    Animator anim;
    public AudioSource correct;


    // Start is called before the first frame update
    void Start()
    {
        
        anim = GetComponent<Animator>();
        // Each new zone clears hit, so a hit left over from an earlier zone does not start this
        // one pulsing.
        Player_Controller.hit = false;

    }

    // Update is called once per frame
    void Update()
    {


        if (green == true)
        {
            // safe is static and shared by every zone, so with several zones alive, the last one
            // updated in a frame decides its value.
            safe = true;
        }

        else if (green == false)
        {
            safe = false;
        }

        if (Player_Controller.hit == true)
        {
            anim.SetBool("SafePulse", true);
           
        }

        else if (Player_Controller.hit == false)
        {
            anim.SetBool("SafePulse", false);
        }


        if (Input.GetMouseButtonDown(0) && Player_Controller.hit == true)
        {
            correct.Play();
        }


        if (Player_Controller.stopInstantiate == true)
        {
            correct.Stop();
        }


        if (Player_Controller.delete == true)
        {
            Destroy(gameObject);
        }

    }



    public void OnTriggerEnter2D(Collider2D collision)
    {


        if (collision.gameObject.tag == "Player")
        {
            green = true;
            safe = true;

        }

    }

    public void OnTriggerExit2D(Collider2D collision)
    {

        // While complete is set, leaving the zone does not clear green, so safe keeps reporting
        // true after completion.
        if (collision.gameObject.tag == "Player" && Player_Controller.complete == false)
        {
            green = false;
            safe = false;

        }

    }



}
