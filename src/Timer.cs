using UnityEngine;
using UnityEngine.SceneManagement;

public class Timer : MonoBehaviour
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

    /// <summary>
    /// Loads the next scene in build order, then asks Admanager for a banner and a video ad.
    /// </summary>
    public void Level()
    {

   
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        Admanager.Instance.ShowBanner();
        Admanager.Instance.ShowVideo();


    }


}
