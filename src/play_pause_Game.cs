/*
 * Pauses and resumes the game, picking the direction from Time.timeScale, and exposes static flags
 * that other scripts can read. Start resets those flags, since statics keep their values across
 * scene loads, and caches scene objects by name and tag, so the pause methods must not run before
 * Start. pauseGame silences the listeners, turns off the stereo cameras, Cardboard view, controls
 * and radar, opens the dialog, freezes time and shows an interstitial; playGame undoes those
 * steps.
 */
using UnityEngine;

public class play_pause_Game : MonoBehaviour {
    public GameObject dialog;
    public GameObject Radar_btn;
    public GameObject ZoomScope;
    public GameObject player;
    public static bool hide_crosshair = false;
    public static bool health_paused = false;
    public static bool shake_cam = false;
    public static bool blood_effect = false;
    public static bool hand_scratches = false;
    public static bool hide_Radar = false;
    public AudioClip onclick_sound;
    public  GameObject playerCam; //drag your player camera object here
    public  GameObject gunCam; // drag your gun camera object here
    public GameObject[] aim;
    AudioSource audiosource;
    GameObject[] gameplay_music;
    GameObject cardboard;
    GameObject Gameplay_control;
    GameObject Gameplay_control1;
    GameObject FpsCam;
    GameObject male_1;
    GameObject[] all_sounds;
    // Use this for initialization
    void Start ()
    {
        hide_crosshair = false;
        health_paused = false;
        shake_cam = false;
        blood_effect = false;
        hand_scratches = false;
        hide_Radar = false;
        // GameObject.Find returns only active objects, so these must be active when Start runs.
        Gameplay_control = GameObject.Find("Game_play");
        Gameplay_control1 =  GameObject.Find("Game_play1");
        FpsCam = GameObject.Find("FPSCamera");
        audiosource = gameObject.GetComponent<AudioSource>();
        // These arrays are captured once; objects tagged later are neither paused nor resumed.
        all_sounds = GameObject.FindGameObjectsWithTag("Cams");
        gameplay_music = GameObject.FindGameObjectsWithTag("gameplay_sound");
        cardboard = GameObject.Find("Cardboard");
    }

    // Update is called once per frame
    void Update ()
    {
	
	}
    public void DoPause()
    {

        // Any positive scale counts as running, so 0.5 pauses; exactly 0 resumes.
        if (Time.timeScale > 0.0f)
        {
            print("In pause funciton");
            pauseGame();
        }
        else
        {
            playGame();
        }
    }

    public void pauseGame()
    {
        // Each object tagged Cams must carry an AudioListener, or this loop throws.
        foreach (GameObject sound in all_sounds)
        {
            print("red");
            sound.GetComponent<AudioListener>().enabled = false;
        }

        // Music sources are muted only in Scene_2.
        if(Application.loadedLevelName == "Scene_2")
        {
            foreach (GameObject sound in gameplay_music)
            {
                print("red");
                sound.GetComponent<AudioSource>().enabled = false;
            }
        }

        // The own AudioSource is enabled before the click so that the click plays.
        audiosource.enabled = true;
        audiosource.PlayOneShot(onclick_sound);
        hide_crosshair = true;
        health_paused = true;
        hide_Radar = true;
        Radar_btn.SetActive(false);
        playerCam.GetComponent<StereoController>().enabled = false;
        gunCam.GetComponent<StereoController>().enabled = false;
        cardboard.SetActive(false);
        aim[0].SetActive(false);
        aim[1].SetActive(false);
        // Scaled time stops, but Update and UI input still run, so the dialog stays usable.
        Time.timeScale = 0.0f;
        dialog.SetActive(true);
        Gameplay_control.SetActive(false);
        Gameplay_control1.SetActive(false);
        ZoomScope.SetActive(false);
     
        player.GetComponent<RadarSystem>().enabled = false;
       
        GunHanddle.check_infrared = false;
        show_ads();
    }

    /// <summary>
    /// Brings back what pauseGame stopped: the flags, timeScale, ActionCam, sound as the saved
    /// setting has it, the controls, the Cardboard view, the radar and the aim; closes the dialog.
    /// </summary>
    public void playGame()
    {
        foreach (GameObject sound in all_sounds)
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so the listeners come back unless
            // the saved setting is exactly 1.
            sound.GetComponent<AudioListener>().enabled = PlayerPrefs.GetInt("sound") != 1;
        }

        if(Application.loadedLevelName == "Scene_2")
        {
            foreach (GameObject sound in gameplay_music)
            {
                sound.GetComponent<AudioSource>().enabled = PlayerPrefs.GetInt("sound") != 1;
            }
        }

        Radar_btn.SetActive(true);
        playerCam.GetComponent<StereoController>().enabled = true;
        gunCam.GetComponent<StereoController>().enabled = true;
        cardboard.SetActive(true);
        aim[0].SetActive(true);
        aim[1].SetActive(true);
        Gameplay_control.SetActive(true);
        Gameplay_control1.SetActive(true);
        player.GetComponent<RadarSystem>().enabled = true;
        hide_crosshair = false;
        health_paused = false;
        shake_cam = false;
        blood_effect = false;
        hand_scratches = false;
        hide_Radar = false;
       
        if(GameObject.FindGameObjectWithTag("ActionCam")!=null)
        {
            GameObject.FindGameObjectWithTag("ActionCam").SetActive(true);
        }
        // Restores a scale of 1, not the scale held before pausing.
        Time.timeScale = 1;
        dialog.SetActive(false);
    }

    public void main_menu()
    {
        // Loads the scene at build index 6.
        Application.LoadLevel(6);
    }

    public void show_ads()
    {
        AdsManager.SharedObject().ShowAdmobInterstitial();
    }
}
