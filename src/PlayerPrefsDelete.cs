using UnityEngine;

public class playerprefsdelete : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        // Wipes every stored preference, including the loss count and sound settings, on start.
        PlayerPrefs.DeleteAll();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
