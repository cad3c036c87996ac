using UnityEngine;
using UnityEngine.SceneManagement;

public class Timer_NoAd : MonoBehaviour
{

    public float timer;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;
        if (timer <= 0)
        {
            Level();


        }
    }

    public void Level()
    {


        // Advances to the next scene in build order, with no ad calls.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
       


    }


}
