/*
 * Keeps one settings object alive across scene loads and drives the settings, volume, loss-counter
 * and how-to-play panels from UI buttons. The loss count, its display toggle and the volume are
 * stored in PlayerPrefs under Deaths, LosesOn and Volume, and are restored at start. Each frame it
 * watches Player_Controller.lost, counts and saves one loss, then clears the flag. Opening
 * settings pauses time, and closing it or returning to the menu resumes it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Settings_Menu : MonoBehaviour
{
    public GameObject volumeOn, volumeOff, settingsBox, loseTextOn, loseTextOff, loseText, Menu, htpPanel, CloseHtp;
    public bool oneTime;
    public bool on;
    public Text lText;
    public int LOn;
    public int Loses;

    public int buttonClick;

    public void Awake()
    {
        DontDestroyOnLoad(this);

        // When a later scene brings its own copy, that newcomer finds more than one instance and
        // destroys itself, so the persistent copy keeps its count and panel links.
        if (FindObjectsOfType(GetType()).Length > 1)
        {
            Destroy(gameObject);
        }




    }


    // Start is called before the first frame update
    void Start()
    {
        
        buttonClick = 0;
        
        lText.text = Loses.ToString();
        oneTime = false;
       
        // GetInt returns 0 when Deaths was never saved, so on a first run the counter starts at 0.
        Loses = PlayerPrefs.GetInt("Deaths");
        lText.text = PlayerPrefs.GetInt("Deaths").ToString();



        if (PlayerPrefs.HasKey("Deaths"))
        {
            PlayerPrefs.GetInt("Deaths");
            lText.text = Loses.ToString();
        }

        if (PlayerPrefs.HasKey("LosesOn") && PlayerPrefs.GetInt("LosesOn") == 1)
        {
            PlayerPrefs.GetInt("LosesOn");
            loseText.SetActive(true);
            loseTextOn.SetActive(true);
            loseTextOff.SetActive(false);

            Debug.Log(PlayerPrefs.GetInt("LosesOn"));
          
        }


        if (PlayerPrefs.HasKey("Volume"))
        {
            AudioListener.volume = PlayerPrefs.GetFloat("Volume", 0f);

        }


        DontDestroyOnLoad(gameObject);

    }

    // Update is called once per frame
    void Update()
    {

        // Clearing lost right after counting makes each loss add exactly 1. oneTime is reset in
        // the same block, so it only guards within a single frame.
        if (Player_Controller.lost == true)
        {

            if (oneTime == false)
            {


                Loses++;
                lText.text = Loses.ToString();

                AddLoses();


                oneTime = true;
            }

            oneTime = false;
            Player_Controller.lost = false;

        }
    }


    public void OpenSettings()
    {

        settingsBox.SetActive(true);
        Time.timeScale = 0f;
    }



    public void CloseSettings()
    {
        settingsBox.SetActive(false);
        Time.timeScale = 1f;
    }

    public void VolumeOn()
    {

        AudioListener.volume = 1f;
        PlayerPrefs.SetFloat("Volume", 1f);
        volumeOn.SetActive(true);
        volumeOff.SetActive(false);
        // Time stays frozen here until CloseSettings or Menuu sets timeScale back to 1.
        Time.timeScale = 0;

    }

    public void VolumeOff()
    {

        AudioListener.volume = 0f;
        PlayerPrefs.SetFloat("Volume", 0f);
        volumeOn.SetActive(false);
        volumeOff.SetActive(true);
        Time.timeScale = 0;



        PlayerPrefs.Save();
    }

    public void LosingOn()
    {
        LOn = 1;
        loseTextOn.SetActive(true);
        loseTextOff.SetActive(false);
        loseText.SetActive(true);

        PlayerPrefs.SetInt("LosesOn", 1);
        PlayerPrefs.Save();
        Debug.Log("LON");
        print(PlayerPrefs.GetInt("LosesOn"));



    }

    public void LosingOff()
    {
        LOn = 0;
        loseTextOn.SetActive(false);
        loseTextOff.SetActive(true);
        loseText.SetActive(false);

        PlayerPrefs.SetInt("LosesOn", 0);
        PlayerPrefs.Save();

        Debug.Log("LOFF");
        print(PlayerPrefs.GetInt("LosesOn"));
    }

    public void OpenHTP()
    {
        htpPanel.SetActive(true);
        CloseHtp.SetActive(true);
    }

    public void CloseHTP()
    {
        htpPanel.SetActive(false);
        CloseHtp.SetActive(false);
    }


    public void AddLoses()
    {

        // This stores the whole running total rather than adding to it, so Loses must already hold
        // the loaded count: 4 saved plus one loss stores 5.
        PlayerPrefs.SetInt("Deaths", Loses);
        PlayerPrefs.Save();



    }

    public void Menuu()
    {
        settingsBox.SetActive(false);
        SceneManager.LoadScene("Menu");
        // Time.timeScale carries over to the new scene, so without this reset the menu would load
        // frozen if settings had paused time.
        Time.timeScale = 1;
    }



}
