/*
 * Handles the choice between two starting spots and the move into play. Once the static
 * Right_count or Left_count is positive, Update calls the matching select method every frame; it
 * runs frame-counted timers for the fade and camera switch, hides the selection UI and props, and
 * activates that spot's enemies once.
 */
using UnityEngine;

public class Select_Spot_to_Shoot : MonoBehaviour {

	Vector3 player_position = new Vector3 (-258.61f, 59.85f, 15.8f);
	public GameObject fadeIn;
	public GameObject fadeOut;
	public GameObject spot1_Player;
	public GameObject spot1_blink;
	public GameObject spot2_blink;
	public GameObject move_Cam;
	public GameObject[] Enemies;
	GameObject[] all_sounds;
	public GameObject[] crate_position;
	public GameObject Gameplay;
	public GameObject jeep;
	public GameObject Rain_effect;
	public GameObject[] arrows;
	public GameObject Radar_btn;
	GameObject Game_play_control;
	GameObject Right_btn;
	GameObject Left_btn;
	/// <summary>
	/// Static, so Start zeroes them for a reloaded scene.
	/// </summary>
	public static int Right_count;
	public static int Left_count;
	int Switch_to_player;
	public GameObject player;
	public GameObject camera;
	int check_dead;

	public static int check_fade;
	public  static bool visible = true;
	void Start()
	{
		Right_count = 0;
		Left_count = 0;
		check_fade = 0;
		visible = true;
		Right_btn = GameObject.Find ("Right_spot");
		Left_btn = GameObject.Find ("Left_spot");
		all_sounds = GameObject.FindGameObjectsWithTag ("Cams");
	}
	void Update()
	{
		if (Right_count > 0) {
			select_spot1();
			Game_UI.show_pause_dia = true;
		}
		if (Left_count > 0) {
			select_spot2();
			Game_UI.show_pause_dia = true;
		}

	}
	public void select_spot1()
	{
		Right_count=1;
		fadeIn.SetActive (true);
		fadeOut.SetActive (true);
		Switch_to_player++;
		// Switch_to_player counts calls, so the player takes over on the 39th frame after
		// selection.
		if (Switch_to_player > 38) {
			move_Cam.SetActive (false);
			spot1_Player.SetActive (true);
			// UI and input return only while visible is true; sound preference 0 turns the
			// listener on, 1 turns it off, other values leave it.
			if (visible) {
				Gameplay.GetComponent<CanvasGroup>().alpha = 1f;
				Radar_btn.SetActive (true);
				player.GetComponent<FPSInputController> ().enabled =true;
				if(PlayerPrefs.GetInt ("sound") == 0)
				{
					camera.GetComponent<AudioListener>().enabled =true;
				}
				if(PlayerPrefs.GetInt ("sound") == 1)
				{
					camera.GetComponent<AudioListener>().enabled =false;
				}

			}
		}
		check_fade++;
		if (check_fade > 135) {
			fadeIn.SetActive (false);
			fadeOut.SetActive (false);
		}
		spot1_blink.SetActive (false);
		spot2_blink.SetActive (false);
		Right_btn.SetActive (false);
		Left_btn.SetActive (false);
		arrows [0].SetActive (false);
		arrows [1].SetActive (false);
		crate_position [3].SetActive (false);
		crate_position [4].SetActive (false);
		crate_position [5].SetActive (false);
		// check_dead limits enemy activation to the first call.
		if (Enemies [0] != null || Enemies [1] != null || Enemies [2] != null) {
			if (check_dead == 0) {
				Enemies [0].SetActive (true);
				Enemies [1].SetActive (true);
				Enemies [2].SetActive (true);
				check_dead++;
			}
		}
	}
	public void select_spot2()
	{
		Left_count=1;
		fadeIn.SetActive (true);
		fadeOut.SetActive (true);
		Switch_to_player++;
		if (Switch_to_player > 38) {
			move_Cam.SetActive (false);
			// Spot 2 reuses the spot 1 player, moved to a fixed position, and skips the visible
			// check.
			spot1_Player.transform.position = player_position;
			spot1_Player.SetActive (true);
			Gameplay.GetComponent<CanvasGroup>().alpha = 1f;
			Radar_btn.SetActive (true);
			player.GetComponent<FPSInputController> ().enabled =true;
			if(PlayerPrefs.GetInt ("sound") == 0)
			{
				camera.GetComponent<AudioListener>().enabled =true;
			}
			if(PlayerPrefs.GetInt ("sound") == 1)
			{
				camera.GetComponent<AudioListener>().enabled =false;
			}
		}
		check_fade++;
		if (check_fade > 135) {
			fadeIn.SetActive (false);
			fadeOut.SetActive (false);
		}
		spot1_blink.SetActive (false);
		spot2_blink.SetActive (false);
		Right_btn.SetActive (false);
		Left_btn.SetActive (false);
		arrows [0].SetActive (false);
		arrows [1].SetActive (false);
		// Spot 2 hides crates 0 to 2 and the jeep; spot 1 hides crates 3 to 5.
		crate_position [0].SetActive (false);
		crate_position [1].SetActive (false);
		crate_position [2].SetActive (false);
		jeep.SetActive (false);
		if (Enemies [3] != null || Enemies [4] != null || Enemies [5] != null) {
			if (check_dead == 0) {
				Enemies [3].SetActive (true);
				Enemies [4].SetActive (true);
				Enemies [5].SetActive (true);
				check_dead++;
			}
		}
	}
}
