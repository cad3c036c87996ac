using UnityEngine;

public class PingPong : MonoBehaviour
{
    public float timer;
    public static bool okay;
    private Vector3 pos1 = new Vector3(0f,1.85f,0);
    private Vector3 pos2 = new Vector3(0f, -3.2f,0);
    public float speed = 1f;
    
    // Start is called before the first frame update
    void Start()
    {
        Player_Controller.move = false;
        okay = false;
     
    }

    // Update is called once per frame
    void Update()
    {
       
        // Counts down from the inspector value; the marker stays put until this reaches zero, then
        // it is held at zero.
        timer -= Time.deltaTime;
        if (Player_Controller.move == true)
        {
            if (timer <= 0)
            {
                // The sine is mapped to 0..1, so the marker sweeps between y 1.85 and -3.2; at sin
                // 0 it sits midway, at -0.675. Once speed is 0 the marker stays where it stopped.
                if (speed != 0)
                {
                    transform.position = Vector3.Lerp(pos1, pos2, (Mathf.Sin(speed * Time.time)+1)/2);
                }
                timer = 0;
                okay = true;
            }


            if (Player_Controller.gameOver == true)
            {
                speed = 0;

            }
        }

        else if (Player_Controller.complete == true)
        {
            speed = 0;
        }
    }
}
