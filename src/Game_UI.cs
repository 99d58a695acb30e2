/*
 * Runs the in-level HUD and mission flow for scenes named Scene_1 to Scene_5. Start caches scene
 * objects by name and tag, resets the static flags and applies the stored "sound" preference to
 * tagged audio listeners. Update polls Escape every frame to pause, resume or close the map, then
 * runs mission_status and the per-frame checks for the loaded scene. Score turns the static score
 * into progress text, bar fill, awards and staged sequences (fades, weapon switches, helicopters,
 * timed voice clips), so it must run after each change to score. Many methods here share flags
 * such as show_dia, show_Map, isRPG, isHeli and isfade, and frame counters that measure delays in
 * frames rather than seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using Heyzap;

public class Game_UI : MonoBehaviour
{
    /// <summary>
    /// Set by message_active to the same sentence it gives Level_Manager.mytext; it is static, so
    /// the last message stays readable after a scene reload.
    /// </summary>
    public static string mytext1;

	 /// <summary>
	 /// Code here reads indexes 0 and 1 of these two arrays and treats them as a pair, so each
	 /// array needs at least two elements.
	 /// </summary>
	 public GameObject[] mission_failed_dia;
	 public GameObject[] mission_comp_dia;
	 /// <summary>
	 /// Entries 0 and 1 always get the same "score / total" text; score_bar below is handled the
	 /// same way.
	 /// </summary>
	 public Text[] Game_score;
	
	 
	 /// <summary>
	 /// Every use in this class turns fade_in and fade_out on or off together.
	 /// </summary>
	 public GameObject fade_in;
	 public GameObject fade_out;
	
	 public GameObject Cam1;
	 public GameObject Cam2;
	
	 public GameObject[] guns;
	
	 /// <summary>
	 /// Only Jeeps[0] is used, in Score for Scene_1, where its BoxCollider is turned on.
	 /// </summary>
	 public GameObject[] Jeeps;
	
	
	 /// <summary>
	 /// active_first_helis uses indexes 0 to 2, so Scene_4 needs at least three entries; the
	 /// Scene_2 methods use 0 and 1.
	 /// </summary>
	 public GameObject[] Heli;
	
	 public GameObject Pause_dia;
	
	 public GameObject[] bomb_planted;
	 public GameObject bomb_btn;
	
	 public GameObject action_cam;
	
	 public GameObject mainCam;
	 public GameObject mapCam;
	 public GameObject infrared_img;
	 public GameObject zoomScope;
     public GameObject player;
	 public GameObject zoomSlider;
	
	 private GameObject[] enemy_body;
	 private GameObject[] enemy_head;
	
	 public AudioClip desc_voice;
	
	 public GameObject message_txt;
	 public GameObject message_txt1;
	 public GameObject message_txt2;
	
	 public GameObject[] shot;
	public GameObject Radar_btn;
	 public Texture2D enemy_pointer;
	
	public Image[] score_bar;
	public GameObject pointer;
	
	public AudioClip onclick_sound;
	public AudioClip[] voice;
	
	public GameObject playerCam;
	public GameObject gunCam;
	/// <summary>
	/// Both entries are hidden while paused and shown again on resume.
	/// </summary>
	public GameObject[] aim;
	
	private GameObject cardboard;
	
	private Animator cash_anim;
	private GameObject cash_amount;
	private AudioSource audiosource;
	
	/// <summary>
	/// Static, so it outlives scene loads; Start sets it back to 0 each time a scene with this
	/// component starts.
	/// </summary>
	public static int score;
	private GameObject joystick;
	private GameObject Gameplay_control;
    private GameObject Gameplay_control1;
	/// <summary>
	/// Static flag that RPG_active sets to true; Start clears it.
	/// </summary>
	public static bool hide_scope = false;
	private GameObject Zoom_btn;
	private GameObject RPG;
	private Rect rect;
	
	private GunHanddle gunHanddle;
	/// <summary>
	/// Position the player is moved to once in heli_coming when the Scene_4 helicopter phase
	/// starts.
	/// </summary>
	private Vector3 player_position = new Vector3(-229.27f, 47.51f, -23.05f);
	private Vector3 tower_position = new Vector3(-250.75f, 54.3f, 20.79f);
	private int switch_position;
	/// <summary>
	/// Counts frames in jeep_distroy_view while score is 5; the view switches from Cam1 to Cam2
	/// once it passes 70.
	/// </summary>
	private int switch_cam ;
	private int show_mission_dia;
	private int gun_num;
	private int check_jeep;
	private int check_heli;
	/// <summary>
	/// Frame counter shared by jeep_distroy_view (Scene_1) and heli_coming (Scene_4); each scene
	/// uses it only once, so they do not clash.
	/// </summary>
	private int check_fade;
	private int check_fade_at_comp;
	/// <summary>
	/// Counts frames at score 5 in Scene_1; the fade overlay is hidden once it passes 130.
	/// </summary>
	private int check_fade_at_comp1;
	
	private float delay_time = 3;
	/// <summary>
	/// True while the main camera is shown; false while the map camera is open. show_RadarMap
	/// toggles it, and Escape in Update sets it back to true.
	/// </summary>
	private bool show_Map = true;
	/// <summary>
	/// One-shot guard: RPG_active switches to gun 6 and clears it, and jeep_distroy_view switches
	/// back to Gun_Selection.gun_num and sets it again, so each switch happens once.
	/// </summary>
	private bool isRPG = true;
	private bool isMachineGun = true;
	 private int check_gunship;
	 /// <summary>
	 /// Shared by check_fading_level2 and check_fading_level2_spot2; once it passes 130 they set
	 /// isfade.
	 /// </summary>
	 private int fadescreen;
	 /// <summary>
	 /// Counts frames at score 5 in Scene_1; the fade overlay comes back on once it passes 50.
	 /// </summary>
	 private int fadescreen1;

	
	 public static int switch_RPG;
	 private GunHanddle obj;
	 private GameObject[] all_sounds;
	 private GameObject all_sounds1;
	 private GameObject[] gameplay_music;
	 private GameObject[] fire_sound;
	 private GameObject[] enemy_fire_sound;
	private bool CheckHZAdd = true;
	/// <summary>
	/// Static flag that heli_coming sets; Start resets it so a reload starts with it cleared.
	/// </summary>
	public static bool chain_gun_muzzle = false;
	/// <summary>
	/// Selects which pause behaviour Escape uses in Update: false gives a plain pause, true gives
	/// the full pause that also hides controls, radar and stereo cameras. Update forces it to true
	/// every frame in Scenes 1, 3, 4 and 5.
	/// </summary>
	public static bool show_pause_dia = true;
	/// <summary>
	/// True while the pause dialog is open; each Escape press flips it.
	/// </summary>
	private bool show_dia = false;
	 /// <summary>
	 /// Set once fadescreen passes 130. From then on the Scene_2 score-9 branch hides the fade
	 /// overlay instead of showing it.
	 /// </summary>
	 private bool isfade;
	  /// <summary>
	  /// Score sets this at score 3 in Scene_4; heli_coming uses it to move the player and schedule
	  /// the machine gun and message exactly once.
	  /// </summary>
	  private bool isHeli;
    void Awake()
    {
        // Keeps the device screen from dimming or locking during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
    // Use this for initialization
    void Start()
    {
		// GameObject.Find returns only active objects, so these must be active when the scene
		// starts, or later SetActive calls on them will throw.
		Gameplay_control = GameObject.Find("Game_play");
        Gameplay_control1 = GameObject.Find("Game_play1");
		cardboard = GameObject.Find("Cardboard");
		// Statics keep their values across scene loads, so a restart would otherwise begin with
		// the previous run's score and flags.
		score = 0;
		chain_gun_muzzle = false;
		show_pause_dia = true;	
		hide_scope = false;
		gunHanddle = player.GetComponent<GunHanddle>();
		joystick = GameObject.Find("Joystick");
		Zoom_btn = GameObject.Find("Zoom");
		enemy_body = GameObject.FindGameObjectsWithTag("enemyBody");
		enemy_head = GameObject.FindGameObjectsWithTag("enemyHead");
		audiosource = GetComponent<AudioSource>();
		// Each object tagged "Cams" needs an AudioListener, since every sound toggle below calls
		// GetComponent on it without a null check.
		all_sounds = GameObject.FindGameObjectsWithTag("Cams");
		all_sounds1 = GameObject.FindGameObjectWithTag("Cams");
		gameplay_music = GameObject.FindGameObjectsWithTag("gameplay_sound");
		AdsManager.SharedObject().HideBanner(); 
		// PlayerPrefs.GetInt returns 0 for a missing key, so sound starts enabled until the player
		// stores 1; any other stored value leaves the listeners as the scene set them.
		if(Application.loadedLevelName == "Scene_1")
		{
	        if (PlayerPrefs.GetInt("sound") == 0)
	        {
				foreach(GameObject a in all_sounds )
				{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = true;
				}
	        }
	 
	        //Turn it off if the sound is 1.
	        if (PlayerPrefs.GetInt("sound") == 1)
	        {
				foreach(GameObject a in all_sounds )
				{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = false;
				}
	        }
		}
		
		// Scene_2 also switches the AudioSources on objects tagged "gameplay_sound", so its music
		// follows the same setting.
		if(Application.loadedLevelName == "Scene_2")
		{
	        if (PlayerPrefs.GetInt("sound") == 0)
	        {
				foreach(GameObject a in all_sounds )
				{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = true;
				}
               foreach(GameObject a in gameplay_music )
				{
					print ("red");
	                a.GetComponent<AudioSource>().enabled = true;
				}		
	}	 
	        //Turn it off if the sound is 1.
	        if (PlayerPrefs.GetInt("sound") == 1)
	        {
				foreach(GameObject a in all_sounds )
				{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = false;
				}
				foreach(GameObject a in gameplay_music )
				{
					print ("red");
	                a.GetComponent<AudioSource>().enabled = false;
				}
				
	        }
		}
		
		if(Application.loadedLevelName == "Scene_3")
		{
	        if (PlayerPrefs.GetInt("sound") == 0)
	        {
				foreach(GameObject a in all_sounds )
				{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = true;
				}
	        }
	 
	        //Turn it off if the sound is 1.
	        if (PlayerPrefs.GetInt("sound") == 1)
	        {
				foreach(GameObject a in all_sounds )
				{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = false;
				}
	        }
		}
		
		if(Application.loadedLevelName == "Scene_4")
		{
	        if (PlayerPrefs.GetInt("sound") == 0)
	        {
				foreach(GameObject a in all_sounds )
				{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = true;
				}
	        }
	 
	        //Turn it off if the sound is 1.
	        if (PlayerPrefs.GetInt("sound") == 1)
	        {
				foreach(GameObject a in all_sounds )
				{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = false;
				}
	        }
		}
		
		if(Application.loadedLevelName == "Scene_5")
		{
	        if (PlayerPrefs.GetInt("sound") == 0)
	        {
				foreach(GameObject a in all_sounds )
				{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = true;
				}
	        }
	 
	        //Turn it off if the sound is 1.
	        if (PlayerPrefs.GetInt("sound") == 1)
	        {
				foreach(GameObject a in all_sounds )
				{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = false;
				}
	        }
		}
		// A "cash" tagged object with an Animator must exist; which_bomb_planted later uses both
		// its Text and this Animator.
		cash_amount = GameObject.FindGameObjectWithTag("cash");
		cash_anim = cash_amount.GetComponent<Animator>();
    }


    void Update()
    {
	// Plain pause path: the first Escape freezes time and shows the dialog with listeners muted,
	// and the second restores time and sound.
	if(show_pause_dia == false)		
	{	
	if (Input.GetKeyDown(KeyCode.Escape)) 
     {
		 if (show_dia == false)
        	{		
					show_dia = true;
					// Update keeps running with timeScale at 0, so Escape can still be read to
					// resume.
					Time.timeScale = 0;			
					Pause_dia.SetActive(show_dia);	
					show_ads();
					foreach(GameObject a in all_sounds )
					{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = false;
					}	
        	}
		 else 
        {
			show_dia = false;
			Time.timeScale = 1;
			Pause_dia.SetActive(false);
				
				// After the first check, the if/else that follows decides the final state: 1
				// leaves listeners off and any other value turns them on.
				if (PlayerPrefs.GetInt("sound") == 0)
	        {
				foreach(GameObject a in all_sounds )
				{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = true;
				}
	        }
	 
	        //Turn it off if the sound is 1.
	        if (PlayerPrefs.GetInt("sound") == 1)
	        {
					foreach(GameObject a in all_sounds )
					{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = false;
					}
	        }
			else
			{									
					foreach(GameObject a in all_sounds )
					{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = true;
					}
			}
			}
		}
	}
		
		
		 // Full pause path. It only applies while the map is closed, because the map branch
		 // further down handles Escape when show_Map is false.
		 if (show_pause_dia == true)
		 
		 {
			 if(show_Map == true)
			{
				 if(Input.GetKeyDown(KeyCode.Escape))
				 {
					 if (show_dia == false)
        			{		
					show_dia = true;
					Time.timeScale = 0;	
					// The pause dialog is shown only when no mission-complete or mission-failed
					// dialog is active, so it never covers an end screen.
					if(mission_comp_dia[0].activeInHierarchy == false && mission_comp_dia[1].activeInHierarchy == false && mission_failed_dia[0].activeInHierarchy == false && mission_failed_dia[1].activeInHierarchy == false)
					{
				    Pause_dia.SetActive(show_dia);
					}			
					
					
					// Shows an ad banner and a Heyzap interstitial. Resuming through Escape or
					// Resume_level hides the banner again.
					AdsManager.SharedObject().ShowBanner(); 
					HZInterstitialAd.Show();
					play_pause_Game.hide_crosshair = true;
					
					play_pause_Game.hide_Radar = true;
					Radar_btn.SetActive(false);
					// When zoomed, infrared and radar are switched off for the pause; the resume
					// branch restores infrared and clears check_zoom.
					if(FPSInputController.check_zoom == true)
					{
					GunHanddle.check_infrared = false;
					player.GetComponent<RadarSystem>().enabled = false;
					}
					play_pause_Game.health_paused = true;
					Gameplay_control.SetActive(false);
					Gameplay_control1.SetActive(false);
			        playerCam.GetComponent<StereoController>().enabled = false;
					gunCam.GetComponent<StereoController>().enabled = false;		
					// Only turned off if active, but both resume paths turn it back on without
					// checking.
					if(cardboard.activeInHierarchy == true)
					{
					cardboard.SetActive(false);
					}
					aim[0].SetActive(false);
					aim[1].SetActive(false);
					
					zoomScope.SetActive(false);
				show_ads();
				foreach(GameObject a in all_sounds )
					{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = false;
					}	
					// Only Scene_2 mutes its tagged music here; the other scenes rely on the
					// listeners being disabled.
					if(Application.loadedLevelName == "Scene_2")
					{
               foreach(GameObject a in gameplay_music )
				{
					print ("red");
	                a.GetComponent<AudioSource>().enabled = false;
				}	
					}
        		}
		 else 
        {
			show_dia = false;
			Time.timeScale = 1;
			Pause_dia.SetActive(false);
			play_pause_Game.hide_crosshair = false;
			play_pause_Game.health_paused = false;
			play_pause_Game.hide_Radar = false;
			// Radar comes back only when no end-of-mission dialog is showing, so a finished
			// mission stays without radar after unpausing.
			if(mission_comp_dia[0].activeInHierarchy == false && mission_comp_dia[1].activeInHierarchy == false && mission_failed_dia[0].activeInHierarchy == false && mission_failed_dia[1].activeInHierarchy == false)
			{
				player.GetComponent<RadarSystem>().enabled = true;
				Radar_btn.SetActive(true);
			}
			if(FPSInputController.check_zoom == true)
			{
			GunHanddle.check_infrared = true;
			FPSInputController.check_zoom = false;	
			}
			AdsManager.SharedObject().HideBanner();
			Gameplay_control.SetActive(true);
			Gameplay_control1.SetActive(true);
			playerCam.GetComponent<StereoController>().enabled = true;
			gunCam.GetComponent<StereoController>().enabled = true;
			cardboard.SetActive(true);
			aim[0].SetActive(true);
			aim[1].SetActive(true);
			zoomScope.SetActive(false);
			// Shot text components are disabled rather than the objects deactivated, and only when
			// the object is currently active.
			if(shot[0].activeInHierarchy == true)
			{
			shot[0].GetComponent<Text>().enabled = false;
			}
			if(shot[1].activeInHierarchy == true)
			{
			shot[1].GetComponent<Text>().enabled = false;
			}
			
				
					if (PlayerPrefs.GetInt("sound") == 0)
	        {
				foreach(GameObject a in all_sounds )
				{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = true;
				}				
	        }
	 
	        //Turn it off if the sound is 1.
	        if (PlayerPrefs.GetInt("sound") == 1)
	        {
					foreach(GameObject a in all_sounds )
					{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = false;
					}
					
	        }
			else
			{									
					foreach(GameObject a in all_sounds )
					{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = true;
					}
					// Scene_2 music comes back only when the stored sound value is not 1, matching
					// the listener rule.
					if(Application.loadedLevelName == "Scene_2")
					{
               foreach(GameObject a in gameplay_music )
				{
					print ("red");
	                a.GetComponent<AudioSource>().enabled = true;
				}	
					}
			}
			}
			// Runs after either toggle on the same Escape press, so once the mission has failed
			// (1) or completed (2) the pause dialog is hidden even if it was just opened.
			if(Player_Health.check_mission_status == 1 || Player_Health.check_mission_status == 2)
			{
				Pause_dia.SetActive (false);
			}
			}
			}
			}
		 
	// Escape while the map is open returns to the main camera, like the second click of
	// show_RadarMap. It does not depend on show_pause_dia.
	if(show_Map == false)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
				 {
					mainCam.SetActive(true);
					mapCam.SetActive(false);		
					Gameplay_control.SetActive(true);
					play_pause_Game.hide_crosshair = false;
					if(shot[0].activeInHierarchy == true)
			{
			shot[0].GetComponent<Text>().enabled = false;
			}
			if(shot[1].activeInHierarchy == true)
			{
			shot[1].GetComponent<Text>().enabled = false;
			}
			if(cash_amount.activeInHierarchy == true)
			{
			cash_amount.GetComponent<Text>().enabled = false;
			}
			if(zoomScope.activeInHierarchy == true)
			{
			zoomScope.SetActive(true);
			}
			else
			{
			zoomScope.SetActive(false);
			}
					 show_Map = true;
				 }
		}
		
		
		// mission_status runs every frame but acts only while Player_Health.check_mission_status
		// is 1.
		mission_status();
		if(Application.loadedLevelName == "Scene_1")
		{
			jeep_distroy_view();
			show_pause_dia = true;
		}
		// Scene_2 has no per-frame work here and leaves show_pause_dia to other code.
		if(Application.loadedLevelName == "Scene_2")
		{
			
			
			
		}
		if(Application.loadedLevelName == "Scene_3")
		{
			show_pause_dia = true;
		}
		if(Application.loadedLevelName == "Scene_4")
		{
			show_pause_dia = true;
			// heli_coming acts only while score is 3; at other scores it does nothing.
			heli_coming();
		}
		if(Application.loadedLevelName == "Scene_5")
		{
			show_pause_dia = true;
		}
	}
	
	/// <summary>
	/// Handles mission failure. Time is frozen, both failed dialogs are shown, gameplay controls,
	/// crosshair, radar, infrared and scope are hidden, the main camera is restored and sound is
	/// muted.
	/// </summary>
	public void mission_status()
	{
		if(Player_Health.check_mission_status == 1)
		{
			Time.timeScale = 0;
			mission_failed_dia[0].SetActive(true);
			mission_failed_dia[1].SetActive(true);
			// Resetting the status to 0 makes the failure handling run once per failure rather
			// than every frame.
			Player_Health.check_mission_status = 0;
			Gameplay_control.SetActive(false);
			Gameplay_control1.SetActive(false);
			play_pause_Game.hide_crosshair = true;
			play_pause_Game.hide_Radar = true;
			GunHanddle.check_infrared = false;
			zoomScope.SetActive(false);
			Radar_btn.SetActive(false);
			mainCam.SetActive(true);
	    	mapCam.SetActive(false);
			foreach(GameObject a in all_sounds )
					{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = false;
					}
					if(Application.loadedLevelName == "Scene_2")
					{
               foreach(GameObject a in gameplay_music )
				{
					print ("red");
	                a.GetComponent<AudioSource>().enabled = false;
				}	
					}
		}
			
	}
	/// <summary>
	/// Maps the shared score to HUD state for the loaded scene. Totals are 4 in Scene_1 (score 5 is
	/// reached after the jeep), 10 in Scene_2, 14 in Scene_3 and 8 in Scene_4. The bar empties as
	/// score rises; in Scene_3 the fill is 1 − 0.07 × score, so score 7 gives 0.51 and the text
	/// reads "7 / 14". Scene_5 has no branch, so Score changes nothing there.
	/// </summary>
	public void Score()
	{ 
	if(Application.loadedLevelName == "Scene_1")
	{
		if (score == 1 )
		{
		Game_score[0].text = "" + score +" / 4";
		Game_score[1].text = "" + score +" / 4";
		// The first kill clears Attack_on_Player.alert.
		Attack_on_Player.alert = false;
		score_bar[0].fillAmount = 0.75f;
		score_bar[1].fillAmount = 0.75f;
		}
		if(score == 2)
		{
		Game_score[0].text = "" + score +" / 4";
		Game_score[1].text = "" + score +" / 4";
		score_bar[0].fillAmount = 0.45f;
		score_bar[1].fillAmount = 0.45f;
		// Invoke delays follow scaled time, so scheduled calls like this wait while the game is
		// paused.
		Invoke("alert_voice",0.5f);
		}
		if(score == 3)
		{
		Game_score[0].text = "" + score +" / 4";
		Game_score[1].text = "" + score +" / 4";
		score_bar[0].fillAmount = 0.35f;
		score_bar[1].fillAmount = 0.35f;
		}
		// Four kills end the on-foot part of Scene_1. The fade and HUD are hidden, the gun
		// switches to the RPG after 2 s, and the message shows from 4 s to 13 s, which is about 9
		// seconds on screen.
		if(score == 4)
		{
		Game_score[0].text = "" + score +" / 4";
		Game_score[1].text = "" + score +" / 4";
		print ("score"+score);
		Game_score[0].text = "" + score +" / 4";
		Game_score[1].text = "" + score +" / 4";
	
		score_bar[0].fillAmount = 0f;
		score_bar[1].fillAmount = 0f;
		fade_in.SetActive(true);
		fade_out.SetActive(true);
		infrared_img.SetActive(false);
		action_cam.SetActive(false);
		infrared_img.SetActive(false);
		play_pause_Game.hide_Radar = true;
		zoomSlider.SetActive(false);
		Radar_btn.SetActive(false);
			Invoke("RPG_active",2f);
		Invoke("message_active",4f);
		Invoke("message_deactive",13f);
			
			// Destroyed Unity objects compare equal to null, so this skips a jeep that no longer
			// exists. check_jeep limits the collider switch to the first call.
			if(Jeeps[0] != null)
			{
			if(check_jeep == 0)
			{
				Jeeps[0].GetComponent<BoxCollider>().enabled = true;
				check_jeep++;
			}
			}
		}
		if(score == 5)
		{
			// Adds 2500 on every call to Score made while score is 5.
			PlayerPrefs.SetInt("Total_points1",PlayerPrefs.GetInt("Total_points1")+2500);
			Invoke("comp_voice",6f);
			print ("yes");
		}
		
		}
		
		if(Application.loadedLevelName == "Scene_2")
		{
		
		if(score == 1)
		{
		Game_score[0].text = "" + score +" / 10";
		Game_score[1].text = "" + score +" / 10";
		Attack_on_Player.alert = false;
		score_bar[0].fillAmount = 0.85f;
		score_bar[1].fillAmount = 0.85f;
		}
		if(score == 2)
		{
		Game_score[0].text = "" + score +" / 10";
		Game_score[1].text = "" + score +" / 10";
		score_bar[0].fillAmount = 0.75f;
		score_bar[1].fillAmount = 0.75f;
		}
		if(score == 3)
		{
		Game_score[0].text = "" + score +" / 10";
		Game_score[1].text = "" + score +" / 10";
		score_bar[0].fillAmount = 0.65f;
		score_bar[1].fillAmount = 0.65f;
		}
		if(score == 4)
		{
		Game_score[0].text = "" + score +" / 10";
		Game_score[1].text = "" + score +" / 10";
		print ("score"+score);
		score_bar[0].fillAmount = 0.55f;
		score_bar[1].fillAmount = 0.55f;
		}
		if(score == 5)
		{
		Game_score[0].text = "" + score +" / 10";
		Game_score[1].text = "" + score +" / 10";
		score_bar[0].fillAmount = 0.45f;
		score_bar[1].fillAmount = 0.45f;
		}
		if(score == 6)
		{
		Game_score[0].text = "" + score +" / 10";
		Game_score[1].text = "" + score +" / 10";
		score_bar[0].fillAmount = 0.35f;
		score_bar[1].fillAmount = 0.35f;
		}
		if(score == 7)
		{
		Game_score[0].text = "" + score +" / 10";
		Game_score[1].text = "" + score +" / 10";
		score_bar[0].fillAmount = 0.25f;
		score_bar[1].fillAmount = 0.25f;
		}
		if(score == 8)
		{
		Game_score[0].text = "" + score +" / 10";
		Game_score[1].text = "" + score +" / 10";
		score_bar[0].fillAmount = 0.15f;
		score_bar[1].fillAmount = 0.15f;
		}
		
		if(score == 9)
		{
		Game_score[0].text = "" + score +" / 10";
		Game_score[1].text = "" + score +" / 10";
		score_bar[0].fillAmount = 0.12f;
		score_bar[1].fillAmount = 0.12f;
			
			// While isfade is false, the overlay is shown and Select_Spot_to_Shoot.check_fade is
			// set to 1.
			if(isfade == false)
			{
				Select_Spot_to_Shoot.check_fade = 1;
				if(Select_Spot_to_Shoot.check_fade == 1)
				{
			fade_in.SetActive(true);
			fade_out.SetActive(true);
			infrared_img.SetActive(false);
		
			}
		}
			zoomSlider.SetActive(false);
			Radar_btn.SetActive(false);
			play_pause_Game.hide_Radar = true;
			
			
			Invoke("RPG_active",2f);
			Invoke("message_active",4f);
			Invoke("message_deactive",13f);
			check_heli++;
			// Each call here adds one to fadescreen. isfade therefore turns true only after more
			// than 130 calls at score 9, counting the spot-2 call below as well.
			check_fading_level2();
			mainCam.GetComponent<Camera>().fieldOfView = 80;
			
			Invoke("alert_voice",5f);
			if(isfade == true)
			{
			fade_in.SetActive(false);
			fade_out.SetActive(false);
			
			}

			
			
			
			
			// When Select_Spot_to_Shoot.Left_count is above 0, Heli[1] is activated as well, and
			// fadescreen advances a second time in the same call.
			if(Select_Spot_to_Shoot.Left_count > 0)
			
			{
				
				check_fading_level2_spot2();
				
				Invoke("alert_voice",5f);
				
				if(isfade == true)
			{
			fade_in.SetActive(false);
			fade_out.SetActive(false);
			}
				if(Heli[1] == null)
				{
				}
		}
			
		}
		
		if(score == 10)
		{
		Game_score[0].text = "" + score +" / 10";
		Game_score[1].text = "" + score +" / 10";
		score_bar[0].fillAmount = 0f;
		score_bar[1].fillAmount = 0f;
		// Completion: 3500 points, status 2 (the value set with every award) and the "level_2" key
		// saved as 2. Player_Health.check_mission_status 2 also stops the pause dialog from
		// opening on Escape.
		PlayerPrefs.SetInt("Total_points1",PlayerPrefs.GetInt("Total_points1")+3500);
		Player_Health.check_mission_status = 2;
			Invoke("comp_voice",6f);
			PlayerPrefs.SetInt("level_2",2);
		}
		}
		
		if(Application.loadedLevelName == "Scene_3")
		{
			if (score == 1 )
		{
		Game_score[0].text = "" + score +" / 14";
		Game_score[1].text = "" + score +" / 14";
		score_bar[0].fillAmount = 0.93f;
		score_bar[1].fillAmount = 0.93f;
		}
		if(score == 2)
		{
			Game_score[0].text = "" + score +" / 14";
		Game_score[1].text = "" + score +" / 14";
			score_bar[0].fillAmount = 0.86f;
		score_bar[1].fillAmount = 0.86f;
		
		}
		if(score == 3)
		{
		Game_score[0].text = "" + score +" / 14";
		Game_score[1].text = "" + score +" / 14";
		score_bar[0].fillAmount = 0.79f;
		score_bar[1].fillAmount = 0.79f;
		
		}
		if(score == 4)
		{
		Game_score[0].text = "" + score +" / 14";
		Game_score[1].text = "" + score +" / 14";
		score_bar[0].fillAmount = 0.72f;
		score_bar[1].fillAmount = 0.72f;
		
		}
		if(score == 5)
		{
		Game_score[0].text = "" + score +" / 14";
		Game_score[1].text = "" + score +" / 14";
		score_bar[0].fillAmount = 0.65f;
		score_bar[1].fillAmount = 0.65f;
		}
		if(score == 6)
		{
		Game_score[0].text = "" + score +" / 14";
		Game_score[1].text = "" + score +" / 14";
		score_bar[0].fillAmount = 0.58f;
		score_bar[1].fillAmount = 0.58f;
		}
		if(score == 7)
		{
		Game_score[0].text = "" + score +" / 14";
		Game_score[1].text = "" + score +" / 14";
		score_bar[0].fillAmount = 0.51f;
		score_bar[1].fillAmount = 0.51f;
		}
		if(score == 8)
		{
			Game_score[0].text = "" + score +" / 14";
		Game_score[1].text = "" + score +" / 14";
		score_bar[0].fillAmount = 0.44f;
		score_bar[1].fillAmount = 0.44f;
		}
		
		if(score == 9)
		{
			Game_score[0].text = "" + score +" / 14";
		Game_score[1].text = "" + score +" / 14";
		score_bar[0].fillAmount = 0.37f;
		score_bar[1].fillAmount = 0.37f;
		}
		
		if(score == 10)
		{
			Game_score[0].text = "" + score +" / 14";
		Game_score[1].text = "" + score +" / 14";
		score_bar[0].fillAmount = 0.30f;
		score_bar[1].fillAmount = 0.30f;
		}
		
		if(score == 11)
		{
			Game_score[0].text = "" + score +" / 14";
		Game_score[1].text = "" + score +" / 14";
		score_bar[0].fillAmount = 0.23f;
		score_bar[1].fillAmount = 0.23f;
		}
		
		if(score == 12)
		{
			Game_score[0].text = "" + score +" / 14";
		Game_score[1].text = "" + score +" / 14";
		score_bar[0].fillAmount = 0.16f;
		score_bar[1].fillAmount = 0.16f;
		}
		if(score == 13)
		{
			Game_score[0].text = "" + score +" / 14";
		Game_score[1].text = "" + score +" / 14";
		score_bar[0].fillAmount = 0.09f;
		score_bar[1].fillAmount = 0.09f;
	
		}
		
		if(score == 14)
		{
			Game_score[0].text = "" + score +" / 14";
		Game_score[1].text = "" + score +" / 14";
		score_bar[0].fillAmount = 0f;
		score_bar[1].fillAmount = 0f;
		
		// Scene_3 completion awards 5000 points and saves "level_3" as 3.
		PlayerPrefs.SetInt("Total_points1",PlayerPrefs.GetInt("Total_points1")+5000);
		Player_Health.check_mission_status = 2;
		Invoke("comp_voice",6f);
		PlayerPrefs.SetInt("level_3",3);
		}
		}
		
		if(Application.loadedLevelName == "Scene_4")
		{
		if(score == 1)
		{
			Game_score[0].text = "" + score +" / 8";
		Game_score[1].text = "" + score +" / 8";
		score_bar[0].fillAmount = 0.9f;
		score_bar[1].fillAmount = 0.9f;
		}
		if(score == 2)
		{
			Game_score[0].text = "" + score +" / 8";
		Game_score[1].text = "" + score +" / 8";
		score_bar[0].fillAmount = 0.8f;
		score_bar[1].fillAmount = 0.8f;
		}
		if(score == 3)
		{
			// Starts the helicopter phase. isHeli lets heli_coming move the player once, and the
			// three helicopters appear after 1 s.
			isHeli = true;
			Game_score[0].text = "" + score +" / 8";
		Game_score[1].text = "" + score +" / 8";
		score_bar[0].fillAmount = 0.7f;
		score_bar[1].fillAmount = 0.7f;
		Invoke("alert_voice",5f);
		Invoke("active_first_helis",1f);
		}
		if(score == 4)
		{
			Game_score[0].text = "" + score +" / 8";
		Game_score[1].text = "" + score +" / 8";
		score_bar[0].fillAmount = 0.6f;
		score_bar[1].fillAmount = 0.6f;
		}
		if(score == 5)
		{
			Game_score[0].text = "" + score +" / 8";
		Game_score[1].text = "" + score +" / 8";
		score_bar[0].fillAmount = 0.45f;
		score_bar[1].fillAmount = 0.45f;
		}
		if(score == 6)
		{
			Game_score[0].text = "" + score +" / 8";
		Game_score[1].text = "" + score +" / 8";
		score_bar[0].fillAmount = 0.35f;
		score_bar[1].fillAmount = 0.35f;
		}
		
		if(score == 7)
		{
			Game_score[0].text = "" + score +" / 8";
		Game_score[1].text = "" + score +" / 8";
		score_bar[0].fillAmount = 0.25f;
		score_bar[1].fillAmount = 0.25f;
		}
		if(score == 8)
		{
			Game_score[0].text = "" + score +" / 8";
		Game_score[1].text = "" + score +" / 8";
		score_bar[0].fillAmount = 0f;
		score_bar[1].fillAmount = 0f;
		
		// Scene_4 completion awards 8500 points and saves "level_4" as 4.
		PlayerPrefs.SetInt("Total_points1",PlayerPrefs.GetInt("Total_points1")+8500);
		
		Player_Health.check_mission_status = 2;
		
		Invoke("comp_voice",5f);
		PlayerPrefs.SetInt("level_4",4);
		}
		}
	}
	
	/// <summary>
	/// Runs every frame in Scene_1, so the counters are frame-based. At 60 fps, the camera switch
	/// after 70 frames takes about 1.2 s, and the fade is cleared after 130 frames, about 2.2 s.
	/// </summary>
	public void jeep_distroy_view()
	{
		if(score == 4)
		{
			check_fade++;
			if(check_fade > 100)
			{
			fade_in.SetActive(false);
			fade_out.SetActive(false);
			}
		}
		// Score 5 means the jeep sequence is over. The score text and pointer are hidden, controls
		// and scope stay off, and the completion status and "level_1" key are set again every
		// frame.
		if(score == 5)
		{
		pointer.SetActive(false);
		Game_score[0].text = "";
		Game_score[1].text = "";
		fadescreen1++;
		if(fadescreen1 > 50)
		{
		fade_in.SetActive(true);
		fade_out.SetActive(true);
		}
		Gameplay_control.SetActive(false);
		Gameplay_control1.SetActive(false);
		zoomScope.SetActive(false);
		switch_cam++;
		if(switch_cam > 70)
		{
			Cam1.SetActive(false);
			Cam2.SetActive(true);
			// isRPG is false only after RPG_active has switched to the RPG, so the previously
			// selected gun is restored exactly once.
			if(isRPG == false)
			{
			gunHanddle.SwitchGun(Gun_Selection.gun_num);
			isRPG = true;
			}
		}
		check_fade_at_comp++;
		if(check_fade_at_comp > 130)
		{
			fade_in.SetActive(false);
			fade_out.SetActive(false);
		}
		Player_Health.check_mission_status = 2;
		PlayerPrefs.SetInt("level_1",1);
		}
	}
   
    public void Home_btn()
    {
		// timeScale is global and outlives the scene load, so it must be reset in case the game
		// was paused.
		Time.timeScale = 1;
		Application.LoadLevel("Level_Selection");
    }

    public void Restart_level()
    {
        // Reloads the current build index. timeScale is reset because a pause or failure may have
        // left it at 0.
        Application.LoadLevel(Application.loadedLevel);
		Pause_dia.SetActive(false);
		Time.timeScale = 1;
		if(Application.loadedLevelName == "Scene_2")
			{
			Radar_btn.SetActive(false);
			}
    }

	/// <summary>
	/// Button version of the Escape resume. Unlike that path, it shows radar without checking end
	/// dialogs and leaves check_zoom and infrared unchanged.
	/// </summary>
	public void Resume_level()
	{
		AdsManager.SharedObject().HideBanner();
			AudioSource.PlayClipAtPoint(onclick_sound,audiosource.transform.position);
			Time.timeScale = 1;
			Pause_dia.SetActive(false);
			play_pause_Game.hide_crosshair = false;
			Gameplay_control.SetActive(true);
			Gameplay_control1.SetActive(true);
			play_pause_Game.health_paused = false;
			Radar_btn.SetActive(true);

			player.GetComponent<RadarSystem>().enabled = true;
			play_pause_Game.hide_Radar = false;
			playerCam.GetComponent<StereoController>().enabled = true;
			gunCam.GetComponent<StereoController>().enabled = true;
			cardboard.SetActive(true);
			aim[0].SetActive(true);
			aim[1].SetActive(true);
			if(shot[0].activeInHierarchy == true)
			{
			shot[0].GetComponent<Text>().enabled = false;
			}
			if(shot[1].activeInHierarchy == true)
			{
			shot[1].GetComponent<Text>().enabled = false;
			}
			if(PlayerPrefs.GetInt("sound") == 0)
	        {
				foreach(GameObject a in all_sounds )
				{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = true;
				}				
	        }
	 
	        //Turn it off if the sound is 1.
	        if (PlayerPrefs.GetInt("sound") == 1)
	        {
				foreach(GameObject a in all_sounds )
				{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = false;
				}				
	        }
			else
			{									
					foreach(GameObject a in all_sounds )
					{
					print ("red");
	                a.GetComponent<AudioListener>().enabled = true;
					}
					
					if(Application.loadedLevelName == "Scene_2")
					{
               foreach(GameObject a in gameplay_music )
				{
					print ("red");
	                a.GetComponent<AudioSource>().enabled = true;
				}	
					}
			}
			
	}

    /// <summary>
    /// Build indices 1 to 5 all load build index 6 with time restored; any other index does
    /// nothing.
    /// </summary>
    public void Next_level()
    {
		
		if(Application.loadedLevel == 1)
		{
			Application.LoadLevel(6);
		Time.timeScale = 1;
		}
		
		if(Application.loadedLevel == 2)
		{
			Application.LoadLevel(6);
		Time.timeScale = 1;
		}
		
		if(Application.loadedLevel == 3)
		{
			Application.LoadLevel(6);
		Time.timeScale = 1;
		}
		
		if(Application.loadedLevel == 4 || Application.loadedLevel == 5)
		{
			Application.LoadLevel(6);
		Time.timeScale = 1;
		}
    }
	
	/// <summary>
	/// Maps Number_of_Enemies.check_bomb 1, 2, 3 and 4 to bomb_planted indexes 1, 0, 2 and 3, then
	/// fades the bomb button out after 5 s. The fourth bomb completes the mission.
	/// </summary>
	public void which_bomb_planted()
	{
	if(Number_of_Enemies.check_bomb == 1)
	{
		bomb_planted[1].SetActive(true);
		Invoke("bomb1_btn_active",5f);
	}
	if(Number_of_Enemies.check_bomb == 2)
	{
		bomb_planted[0].SetActive(true);
		Invoke("bomb1_btn_active",5f);
	}
	if(Number_of_Enemies.check_bomb == 3)
	{
		bomb_planted[2].SetActive(true);
		Invoke("bomb1_btn_active",5f);
	}
	if(Number_of_Enemies.check_bomb == 4)
	{
		bomb_planted[3].SetActive(true);
		Player_Health.check_mission_status = 2;
		Invoke("bomb1_btn_active",5f);
		Invoke("screen_fade",4f);
		cash_amount.GetComponent<Text>().enabled = true;
		cash_anim.enabled = true;
		// Rebind resets the Animator so the cash animation plays again from its start.
		cash_anim.Rebind();
		PlayerPrefs.SetInt("Total_points1",PlayerPrefs.GetInt("Total_points1")+10000);
		// Shows the total after the award. For example, a stored 2500 becomes "$ 12500".
		cash_amount.GetComponent<Text>().text = "$ "+ PlayerPrefs.GetInt("Total_points1");
		Player_Health.check_mission_status = 2;
		Invoke("comp_voice",5f);
		
	}
	}
	
	/// <summary>
	/// Deactivates the button. bomb1_btn_active, which which_bomb_planted schedules, only sets its
	/// CanvasGroup alpha to 0.
	/// </summary>
	public void bomb_btn_active()
	{
		bomb_btn.SetActive(false);
	}
	
	/// <summary>
	/// Toggles between the main camera and the map camera. Only Gameplay_control is hidden, not
	/// Gameplay_control1, and the crosshair is hidden while the map is open.
	/// </summary>
	public void show_RadarMap()
	{
		print ("clicked");
		if(show_Map == true)
		{
			mainCam.SetActive(false);
	    	mapCam.SetActive(true);
			Gameplay_control.SetActive(false);
			play_pause_Game.hide_crosshair = true;
			zoomScope.SetActive(false);
			if(shot[0].activeInHierarchy == true)
			{
			shot[0].GetComponent<Text>().enabled = false;
			}
			if(shot[1].activeInHierarchy == true)
			{
			shot[1].GetComponent<Text>().enabled = false;
			}
			if(cash_amount.activeInHierarchy == true)
			{
			cash_amount.GetComponent<Text>().enabled = false;
			}
			show_Map = false;
		}
		else
		{
			mainCam.SetActive(true);
			mapCam.SetActive(false);		
			Gameplay_control.SetActive(true);
			play_pause_Game.hide_crosshair = false;
			if(shot[0].activeInHierarchy == true)
			{
			shot[0].GetComponent<Text>().enabled = false;
			}
			if(shot[1].activeInHierarchy == true)
			{
			shot[1].GetComponent<Text>().enabled = false;
			}
			if(cash_amount.activeInHierarchy == true)
			{
			cash_amount.GetComponent<Text>().enabled = false;
			}
			if(zoomScope.activeInHierarchy == true)
			{
			zoomScope.SetActive(true);
			}
			else
			{
			zoomScope.SetActive(false);
			}
			show_Map = true;
		}
	}
	
	public void checkCamZoom()
	{
			player.GetComponent<FPSInputController>().zoombtnpress();
	}
	
	public void bomb1_btn_active()
	{
		bomb_btn.GetComponent<CanvasGroup>().alpha = 0;
	}
	
	public void screen_fade()
	{
		fade_in.SetActive(true);
		fade_out.SetActive(true);
	}
	
	public void screen_fade_deactive()
	{
		fade_in.SetActive(false);
		fade_out.SetActive(false);
	}
	
	public void switch_player()
	{
		Cam1.SetActive(false);
		Cam2.SetActive(true);
	}
	
	/// <summary>
	/// Scheduled 2 s after an objective change. isRPG makes the switch to gun index 6 happen once
	/// until jeep_distroy_view switches back.
	/// </summary>
	public void RPG_active()
	{
		hide_scope = true;
		if(isRPG == true)
		{
		gunHanddle.SwitchGun(6);
		isRPG = false;
		}
		if(Application.loadedLevelName == "Scene_1")
		{
		pointer.SetActive(true);
		}
	}

	/// <summary>
	/// Also selects gun index 6. isMachineGun is never set back to true in this class, so this
	/// switch happens at most once per scene load.
	/// </summary>
	public void machine_gun_active()
	{
		if(isMachineGun == true)
		{
		gunHanddle.SwitchGun(6);
		isMachineGun = false;
		}
	}

	/// <summary>
	/// Runs every frame in Scene_4 while score is 3. Fade and radar-off are reapplied each frame,
	/// and after 130 frames the later SetActive(false) wins, so the overlay stays hidden.
	/// </summary>
	public void heli_coming()
	{
        if (score == 3)
        {
			fade_in.SetActive(true);
			fade_out.SetActive(true);
			chain_gun_muzzle = true;
			zoomSlider.SetActive(false);
			Radar_btn.SetActive(false);
		  player.GetComponent<RadarSystem>().enabled = false;
		 if(isHeli == true)
		 {
		 player.transform.position = player_position;
		  // Sets FPSController.minimumY on the player to 1 in the same step as the move.
		  player.GetComponent<FPSController>().minimumY = 1;
		 Invoke("machine_gun_active",1.6f);
		 Invoke("message_active",4f);
		 Invoke("message_deactive",13f);
		 isHeli = false;
		 }
		 check_fade++;
			if(check_fade > 130)
			{
			fade_in.SetActive(false);
			fade_out.SetActive(false);
			}
        }
	}
	
	/// <summary>
	/// Activates Heli[0] if it still exists and counts one step toward isfade; destroyed
	/// helicopters are skipped.
	/// </summary>
	public void check_fading_level2()
	{
			if(Heli[0] != null)
			{
			Heli[0].SetActive(true);
			fadescreen++;
			if(fadescreen > 130)
			{
			
			isfade = true;
			}
			 }
	}
	
	public void check_fading_level2_spot2()
	{
		if(Heli[1] != null)
			{
			Heli[1].SetActive(true);
			
			fadescreen++;
			if(fadescreen > 130)
			{
				isfade = true;
			}
		}
		
	}
	public void active_first_helis()
	{
		Heli[0].SetActive(true);
		Heli[1].SetActive(true);
		Heli[2].SetActive(true);
	}
	public void active_helis()
	{
	}
	
	/// <summary>
	/// Shows the objective text; scenes without a branch here, such as Scene_3, show message_txt
	/// without setting new text.
	/// </summary>
	public void message_active()
	{
		message_txt.SetActive(true);
		if(Application.loadedLevelName == "Scene_1")
		{
			Level_Manager.mytext = "Now you have to destroy humvee with RPG Go ahead";
			mytext1 = "Now you have to destroy humvee with RPG Go ahead";
		}
		if(Application.loadedLevelName == "Scene_2")
		{
			Level_Manager.mytext = "Now you have to destroy Heli with RPG Go ahead";
			mytext1 = "Now you have to destroy Heli with RPG Go ahead";
		}
		if(Application.loadedLevelName == "Scene_4")
		{
			Level_Manager.mytext = "Now you have to destroy Heli's with Machine Gun Go ahead";
			mytext1 = "Now you have to destroy Heli's with Machine Gun Go ahead";
		}
	}
	

	
	/// <summary>
	/// voice index 0 is the alert, 1 the completion, 2 a second alert and 3 the briefing, so the
	/// array needs four clips if briefing_sound is used. PlayOneShot lets clips overlap.
	/// </summary>
	public void alert_voice()
	{
		
		audiosource.PlayOneShot(voice[0]);
	}
	
	public void comp_voice()
	{
		
		audiosource.PlayOneShot(voice[1]);
	}
	
	public void alert_voice1()
	{
		audiosource.PlayOneShot(voice[2]);
	}
	
	/// <summary>
	/// Scheduled 13 s after the objective change; it hides all three message objects, not only the
	/// one message_active shows.
	/// </summary>
	public void message_deactive()
	{
		message_txt.SetActive(false);
		message_txt1.SetActive(false);
		message_txt2.SetActive(false);
	}
	public void briefing_sound()
	{
		audiosource.PlayOneShot(voice[3]);
	}
	
	public void show_ads()
	{
	}
}
