/*
 * Watches the player's health bar and the mission state each frame and drives the end of a level.
 * Update casts a ray up to 200 units along NormalCamera's forward axis, fires the gun whenever it
 * hits an enemy-tagged collider, then calls health_of_player. That method starts a restart when
 * the health fill reaches zero and, once check_mission_status is 2, freezes the game behind the
 * completion dialogs and later loads the next scene. Both paths share one recorded end time and a
 * four-second real-time wait.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player_Health : MonoBehaviour {
	public Text[] mission_status;
	public Image health;
	public GameObject score_bar;
	public GameObject health_bar;
	public GameObject[] mission_comp_dia;
	public GameObject action_cam;
	public GameObject Radar_btn;
	public GameObject Zoomscope;
	public GameObject Game_play;
	public GameObject Game_play1;
	GameObject[] all_sounds;
	public GameObject[] aim;
	public Camera NormalCamera;
	public Text hitted;
	public GameObject playerCam;
	public GameObject gunCam;
	GunHanddle gunHanddle;
	/// <summary>
	/// Static, so it outlives a scene load; Start resets it to 0. Death sets it to 1, and 2 starts
	/// the completion sequence.
	/// </summary>
	public static int check_mission_status;
	public static float check_health = 1f;
	bool restart_level;
	bool auto_restart_level;
	bool Next_level;
	bool auto_next_level;
	/// <summary>
	/// Written once, guarded by check_endTime, so later frames of death or completion do not push
	/// the restart further away.
	/// </summary>
	float endtime_of_level;
	bool check_endTime = true;
	RaycastHit hit;
	int check_delay;
	int check_add_delay;
	int check_add_delay1;
	GameObject cardboard;
	bool check_cardboard = true;
	bool checkVRadds = true;
	void Start()
	{
		check_mission_status = 0;
		check_health = 1f;
		// timeScale is global and the completion screen leaves it at 0, so it is restored here.
		Time.timeScale = 1;
		all_sounds = GameObject.FindGameObjectsWithTag ("Cams");
		cardboard = GameObject.Find ("Cardboard");
		gunHanddle = GameObject.Find("Player").GetComponent<GunHanddle>();
	}
	//for shooting enemy
	void Update()
	{
		Vector3 screenCenter = NormalCamera.ScreenToWorldPoint(NormalCamera.transform.forward);
		Ray ray = NormalCamera.ViewportPointToRay(screenCenter);
		// Shooting is automatic: any frame this ray hits a collider tagged as body, head, jeep or
		// gunship, Shoot runs and firstFire is raised.
		if (Physics.Raycast (NormalCamera.transform.position, NormalCamera.transform.forward, out hit, 200)) {
			Debug.DrawLine(NormalCamera.transform.position, hit.point, Color.yellow);
			if( hit.collider.tag=="Body" || hit.collider.tag=="Head" || hit.collider.tag=="jeep" || hit.collider.tag=="gunship" || hit.collider.tag=="gunship_clone"){
				gunHanddle.Shoot();
				FPSInputController.firstFire = true;
				print("There is an object!" );
			}
		}
		health_of_player ();
	}

	/// <summary>
	/// restarts the level when the player dies and moves to the next level when the mission is complete
	/// </summary>
	void health_of_player()
	{
		// Real time is used because completion sets timeScale to 0; restart_level stops the reload
		// from repeating. Example: death at 100 s reloads the same scene once the clock passes 104
		// s.
		if (auto_restart_level && Time.realtimeSinceStartup > endtime_of_level + 4 && restart_level == false) {
			if(Application.loadedLevel == 1){
				Application.LoadLevel(1);
				PlayerPrefs.SetString("which_level", "Scene_1");
			}
			if(Application.loadedLevel == 2){
				Application.LoadLevel(2);
				PlayerPrefs.SetString("which_level", "Scene_2");
			}
			if(Application.loadedLevel == 3){
				Application.LoadLevel(3);
				PlayerPrefs.SetString("which_level", "Scene_3");
			}
			if(Application.loadedLevel == 4){
				Application.LoadLevel(4);
				PlayerPrefs.SetString("which_level", "Scene_4");
			}
			if(Application.loadedLevel == 5){
				Application.LoadLevel(5);
				PlayerPrefs.SetString("which_level", "Scene_5");
			}
			restart_level = true;
		}
		// Scenes 4 and 5 lead to scene 6, which the saved name marks as the main menu.
		if (auto_next_level && Time.realtimeSinceStartup > endtime_of_level + 4 && Next_level == false) {
			if(Application.loadedLevel == 1){
				Application.LoadLevel(2);
				Time.timeScale=1;
				PlayerPrefs.SetString("which_level", "Scene_2");
			}
			if(Application.loadedLevel == 2){
				Application.LoadLevel(3);
				Time.timeScale=1;
				PlayerPrefs.SetString("which_level", "Scene_3");
			}
			if(Application.loadedLevel == 3){
				Application.LoadLevel(4);
				Time.timeScale=1;
				PlayerPrefs.SetString("which_level", "Scene_4");
			}
			if(Application.loadedLevel == 4 || Application.loadedLevel == 5){
				Application.LoadLevel(6);
				Time.timeScale=1;
				PlayerPrefs.SetString("which_level", "Main_Menu_Scene");
			}
			Next_level = true;
		}
		// Runs every frame while the fill stays at 0, keeping the restart countdown armed.
		if (health.fillAmount == 0) {
			check_mission_status = 1;
			aim[0].SetActive(false);
			aim[1].SetActive(false);
			auto_restart_level = true;
			AdsManager.SharedObject().ShowBanner();
			if (check_endTime) {
				endtime_of_level = Time.realtimeSinceStartup;
				check_endTime = false;
			}
			check_add_delay++;
		}
		if (Application.loadedLevelName.Equals ("Scene_1") || Application.loadedLevelName.Equals ("Scene_2") || 
				Application.loadedLevelName.Equals ("Scene_3") || Application.loadedLevelName.Equals ("Scene_4") || Application.loadedLevelName.Equals ("Scene_5")) {
			if(check_mission_status == 2){
				print ("red");
				check_delay++;
				// After 130 frames at status 2 the game is frozen and the completion dialogs
				// replace the gameplay UI.
				if(check_delay > 130){
					Time.timeScale =0;
					mission_comp_dia[0].SetActive(true);
					mission_comp_dia[1].SetActive(true);
					play_pause_Game.hide_crosshair = true;
					Game_play.SetActive (false);
					Game_play1.SetActive (false);
					play_pause_Game.hide_Radar = true;
					GunHanddle.check_infrared = false;
					Zoomscope.SetActive (false);
					Radar_btn.SetActive (false);
					aim[0].SetActive(false);
					aim[1].SetActive(false);
					AdsManager.SharedObject().ShowBanner();
					auto_next_level = true;
					
					if (check_endTime) {
						endtime_of_level = Time.realtimeSinceStartup;
						check_endTime = false;
					}
					check_add_delay1++;
				}
			}
		}
	}
	/// <summary>
	/// Loads scene 7 at most once per instance; later calls do nothing.
	/// </summary>
	public void show_ads()
	{
		if (checkVRadds) {
			Application.LoadLevel (7);
			checkVRadds = false;
		}
	}
}
