using UnityEngine;

public class Play_Animation : MonoBehaviour
{
    Animator anime;
    
    // Start is called before the first frame update
    void Start()
    {
        anime = GetComponent<Animator>();
        anime.SetBool("Play", false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    /// <summary>
    /// Sets the Animator "Play" flag, which Start cleared so nothing plays beforehand.
    /// </summary>
    public void Play()
    {
        anime.SetBool("Play", true);
    }

}
