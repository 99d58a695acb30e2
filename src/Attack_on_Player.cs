/*
 * Drives one enemy soldier's behaviour across several scenes: the name of the loaded scene picks
 * which routines run each frame. In the gameplay scenes those routines move the enemy on its
 * NavMeshAgent, choose animations and raise or clear check_fire. Enemy_fire, called every frame,
 * reads check_fire and on a timed cooldown spawns a bullet and applies damage to Player_Health
 * through a raycast, refreshing the health bars and label. The static flags alert, is_run and
 * get_Alert are shared by every instance, while frame counters such as check_position,
 * hide_position and hide_at_tower step the patrol, fire and hide phases forward. In the menu
 * scenes the script only cycles idle animations, and OnGUI draws radar pointers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Attack_on_Player : MonoBehaviour {
	public GameObject player;
	public GameObject enemy;
	/// <summary>
	/// Only the menu scenes read this array, and Start indexes entries 0 to 2, so it needs at least
	/// three entries there.
	/// </summary>
	public GameObject[] Enemies;
	public GameObject enemy_body;
	public GameObject enemy_head;
	public GameObject bullet;
	public GameObject fire_positions;
	public Transform fire_position;
	public GameObject base_entrance;
	/// <summary>
	/// These three flags are static, so every enemy reads and writes one shared value; each
	/// instance's Start resets them to true.
	/// </summary>
	public static bool alert = true;
	public static bool is_run = true;
	public static bool get_Alert = true;
	public Transform wayPoint;
	public GameObject muzzle;
	private AudioSource audiosource;
	private GameObject bullet_clone;
	private GameObject action_cam;
	private Vector3 direction;
	public GameObject Infrared_back;
	public AudioClip bullet_hit_player_heli;
    public AudioClip bullet_hit_player;
    public Texture2D enemy_pointer;
	public Transform enemy_target;
	public Texture2D player_pointer;
	public Transform player_target;
	public GameObject radar_Cam;
	private RaycastHit hit;
	private Ray ray;
	/// <summary>
	/// Time of the last shot; Enemy_fire compares it with fireRate to space shots apart.
	/// </summary>
	public float t;
	/// <summary>
	/// Seconds between shots; Start replaces this default with 1 or 2.
	/// </summary>
	float fireRate = 1.5f;
	/// <summary>
	/// Scene_1 rerolls this to 1 or 2 every frame; Enemy_fire only prints it.
	/// </summary>
	float bullet_hitted_heli = 2f;
	float rotationSpeed = 6f;
	public float accelerate = 1.8f; 
	int currentWayPoint;
	float run_speed = 2f;
	float enemy_state = 1.5f;
	float dist;
	/// <summary>
	/// Index 0 and 1 both receive the same fill value on each hit, so both bars must be assigned.
	/// </summary>
	public Image[] health_bar;
	public Text health_percentage;
	float health_percent;
	float check_percent;
	int i;
	int run;
	/// <summary>
	/// True while the enemy is in its firing phase and false while it moves or hides; the patrol
	/// and tower routines flip it to alternate phases.
	/// </summary>
	bool start_fire = true;
	int check_enemy_animation;
	int hide_position;
	int hide_at_tower;
	int stand_up;
	int sit_down;
	int left_sound;
	int right_sound;
	int animstate_1;
	int animstate_2;
	/// <summary>
	/// When true, Enemy_fire shoots on its cooldown; when false it hides the muzzle flash.
	/// </summary>
	public bool check_fire;
	/// <summary>
	/// Set once the player has come within firing range, so later chases use the slower in-range
	/// branch instead of waiting for the alert flag.
	/// </summary>
	bool check_range;
	/// <summary>
	/// Waypoints: 0 and 1 are the back-and-forth patrol pair, 2 and 3 the two firing spots in
	/// Scene_2; the chase code in Scene_4 and Scene_5 moves entry 0 onto the player.
	/// </summary>
	public Transform[] target;
	UnityEngine.NavMeshAgent nav_Agent;
	/// <summary>
	/// Lets Scene_2 set the first destination on the first frame only.
	/// </summary>
	int move;
	float dist1;
	float dist2;
	float dist3;
	float dist4;
	/// <summary>
	/// Frame counters for the Scene_2 first-spot, second-spot and hide timers.
	/// </summary>
	int check_position;
	int check_position2;
	int check_position3;
	bool second_time;

	// Use this for initialization
	void Start () 
	{
		// Reset the shared flags so a reloaded scene starts with every enemy unalerted.
		alert = true;
		is_run = true;
		get_Alert = true;
		t = Time.time;
		// The int overload of Random.Range excludes its maximum, so both values come out as 1 or
		// 2.
		fireRate = UnityEngine.Random.Range (1, 3);
		enemy_state = UnityEngine.Random.Range (1, 3);
		action_cam = GameObject.Find ("AS_ActionCamera");

		// this sets up the animation and audio of the enemy for each level
		if (Application.loadedLevelName == "Scene_1") {
			// Each scene gets its own starting animation, and only Scene_2 and Scene_4 fetch the
			// NavMeshAgent here; Scene_5 fetches it later in check_Enemy_Player_Range.
			enemy.GetComponent<Animation> ().Play ("Run_Rifle");
			audiosource = GetComponent<AudioSource> ();
		}

		if (Application.loadedLevelName == "Scene_2") {
			enemy.GetComponent<Animation> ().Play ("Walk_Rifle");
			nav_Agent = GetComponent<UnityEngine.NavMeshAgent> ();
			audiosource = GetComponent<AudioSource> ();
		}

		if (Application.loadedLevelName == "Scene_4") {
			enemy.GetComponent<Animation> ().Play ("Walk_Rifle");
			nav_Agent = GetComponent<UnityEngine.NavMeshAgent> ();
			audiosource = GetComponent<AudioSource> ();
		}

		if (Application.loadedLevelName == "Scene_3") {
			enemy.GetComponent<Animation> ().Play ("Idle");
			audiosource = GetComponent<AudioSource> ();
		}

		if (Application.loadedLevelName == "Scene_5") 
		{
			// In Scene_5 the soldier model starts hidden with its movement script off.
			enemy.SetActive (false);
			enemy.GetComponent<Enemy_Movement> ().enabled = false;
			audiosource = GetComponent<AudioSource> ();
		}

		if (Application.loadedLevelName == "Level_Selection" || Application.loadedLevelName == "Main_Menu_Scene") {
			Enemies [0].GetComponent<Animation> ().Play ("Idle_Rifle");
			Enemies [1].GetComponent<Animation> ().Play ("Idle");
			Enemies [2].GetComponent<Animation> ().Play ("Down");
		}
	}
	
	// Update is called once per frame
	void Update () {

		// for level 1
		if (Application.loadedLevelName == "Scene_1") {
			// Scene_1 enemies only check their distance to the base entrance and then fire; they
			// have no navigation.
			Enemies_distance_level1 ();
			Show_at_Zoom ();
			bullet_hitted_heli = UnityEngine.Random.Range (1, 3);
		}

		// for Scene 2
		if (Application.loadedLevelName == "Scene_2") {
			distance_to_move_enemy ();
			// move is 0 only on the first frame, so the agent is pointed at target 0 once and
			// later frames leave the destination to the patrol code.
			if (move < 1) {
				nav_Agent.destination = target [0].position;
				move++;
			}
			Enemy_run ();
			Enemy_patrolling_first_point ();
			Show_at_Zoom ();

		}

		// for scene 3
		if (Application.loadedLevelName == "Scene_3" && get_Alert == false) 
		{
			// Once the alert is cleared, odd-numbered tower guards are scheduled to start their
			// fire routine after 0.5 seconds; the 10000000-second repeat interval means each
			// scheduled run fires once in practice.
			if (gameObject.name == "Enemy_1" || gameObject.name == "Enemy_3" || gameObject.name == "Enemy_5" || gameObject.name == "Enemy_7" || gameObject.name == "Enemy_9" || gameObject.name == "Enemy_11" || gameObject.name == "Enemy_13") 
			{
				InvokeRepeating ("Enemy_open_fire_from_tower", 0.5f, 10000000f);

			} 
			else if (gameObject.name == "Enemy_2" || gameObject.name == "Enemy_4" || gameObject.name == "Enemy_6" || gameObject.name == "Enemy_8" || gameObject.name == "Enemy_10" || gameObject.name == "Enemy_12" || gameObject.name == "Enemy_14") 
			{
				// Even-numbered guards crouch on the first alerted frame only, since sit_down is
				// non-zero afterwards, and their fire routine is scheduled to start after 6
				// seconds.
				if (sit_down == 0) 
				{
					GetComponent<Animation> ()["Down"].layer = 1;
					enemy.GetComponent<Animation> ().Play("Down");
					GetComponent<Animation> ()["Down"].weight = 1.2f;

				}
				sit_down++;
				InvokeRepeating ("Enemy_open_fire_from_tower", 6f, 10000000f);
			}
		}

		// for level scene 4
		if (Application.loadedLevelName == "Scene_4") {
			// In Scene_4 the patrol runs first and the range check second, so a chase destination
			// set by the range check overrides the patrol destination in the same frame.
			distance_to_move_enemy ();
			Enemy_Player_range ();
		}

		// for level scene 5
		if (Application.loadedLevelName == "Scene_5") {
			check_Enemy_Player_Range ();
		}

		// for main menu and understanding scene
		if (Application.loadedLevelName == "Main_Menu_Scene") {
			distance_to_move_enemy (); //defined in level 2
		}
		// Runs in every scene; it only shoots when one of the routines above has set check_fire.
		Enemy_fire ();

		if (Application.loadedLevelName == "Level_Selection" || Application.loadedLevelName == "Main_Menu_Scene") {
			// Frame counters cycle the menu idles: after 180 frames the first pose switches, and
			// after 280 it switches back and the count restarts. At 60 frames per second that is
			// about 3 seconds, then another 1.7 seconds.
			animstate_1++;
			if (animstate_1 > 180) {
				Enemies [0].GetComponent<Animation> ().Play ("Idle");
			}
			if (animstate_1 > 280) {
				Enemies [0].GetComponent<Animation> ().Play ("Idle_Rifle");
				animstate_1 = 0;
			}
			animstate_2++;
			if (animstate_2 > 180) {
				Enemies [1].GetComponent<Animation> ().Play ("Idle_Rifle");
			}
			if (animstate_2 > 280) {
				Enemies [1].GetComponent<Animation> ().Play ("Idle");
				animstate_2 = 0;
			}
		}
	}

	/// <summary>
	/// Shoots at the player when check_fire is set and the cooldown has passed. Damage is not taken
	/// from the bullet's collision: it is decided at the moment of firing by a raycast along this
	/// enemy's forward direction.
	/// </summary>
	void Enemy_fire()
	{
		// when the enemy starts fire then enemy_fire function is called from enemy
		if (check_fire) 
		{
			
			
			// Cooldown: with t = 10 and fireRate = 2, the method returns until Time.time reaches
			// 12.
			if (t + fireRate > Time.time) {
				return;
			}
			bullet_clone = Instantiate (bullet, fire_position.position, Quaternion.identity) as GameObject;
			// The direction is not normalised, so the force grows with distance: a player 20 units
			// away gets a push of magnitude 200.
			direction = player.transform.position - fire_position.position;
			bullet_clone.GetComponent<Rigidbody> ().AddForce (direction * 10);

			if (enemy != null) 
			{
				muzzle.SetActive (true);
			}

			// Restarting the cooldown from now fixes the spacing at fireRate seconds after each
			// shot.
			t = Time.time;

			// this code will be run on level 3
			if (Application.loadedLevelName == "Scene_3") 
			{
				Vector3 forward = transform.TransformDirection (Vector3.forward) * 100;
				Debug.DrawRay (bullet_clone.transform.position, forward, Color.green);
				// A hit counts only if the first collider within 80 units along the enemy's
				// forward direction is tagged Heli or Player; the multiplier on forward only
				// changes the length of the debug ray.
				if (Physics.Raycast (bullet_clone.transform.position, forward, out hit, 80f)) 
				{
					if (hit.collider.tag == "Heli" || hit.collider.tag == "Player") 
					{
						
						// Scene_3 deals 0.02 per hit; Scene_4, Scene_5 and the remaining scenes
						// deal 0.05, 0.04 and 0.009.
						Player_Health.check_health = Player_Health.check_health - 0.02f;
						health_bar [0].fillAmount = Player_Health.check_health;
						health_bar [1].fillAmount = Player_Health.check_health;
						health_percent = Player_Health.check_health * 100f;
						audiosource.PlayOneShot (bullet_hit_player);// to play hitting sound

						// The cast truncates, so 0.957 health gives 95.7, then 95, and the label
						// shows "85%". Only the exact values listed below change the label; any
						// other value leaves the previous text in place.
						health_percent = (int)health_percent;
						if (health_percent == 98) {
							check_percent = 90;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 95) {
							check_percent = 85;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 92) {
							check_percent = 70;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 88) {
							check_percent = 55;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 83) {
							check_percent = 35;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 79) {
							check_percent = 25;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 75) {
							check_percent = 20;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 73) {
							check_percent = 10;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 69) {
							
							check_percent = 0;
							health_percentage.text = "" + check_percent + "%";
						}

						print ("There is something in front of the object!");
					}
				}
			}
				

			// this code will be run on level 4
			else if (Application.loadedLevelName == "Scene_4") {
				// Same hit test as Scene_3 but with a shorter debug ray and heavier damage.
				Vector3 forward = transform.TransformDirection (Vector3.forward) * 50;
				Debug.DrawRay (bullet_clone.transform.position, forward, Color.green);
				if (Physics.Raycast (bullet_clone.transform.position, forward, out hit, 80f)) {
					if (hit.collider.tag == "Heli" || hit.collider.tag == "Player") {
						
						Player_Health.check_health = Player_Health.check_health - 0.05f;
						health_bar [0].fillAmount = Player_Health.check_health;
						health_bar [1].fillAmount = Player_Health.check_health;
						audiosource.PlayOneShot (bullet_hit_player);// to play hitting sound
						health_percent = Player_Health.check_health * 100f;
						health_percent = (int)health_percent;

						if (health_percent == 98) {
							check_percent = 90;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 95) {
							check_percent = 85;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 92) {
							check_percent = 70;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 88) {
							check_percent = 55;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 83) {
							check_percent = 35;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 79) {
							check_percent = 25;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 75) {
							check_percent = 20;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 73) {
							check_percent = 10;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 69) {
							
							check_percent = 0;
							health_percentage.text = "" + check_percent + "%";
						}

						print ("There is something in front of the object!");
					}
				}
			}

			// this code will be run on level 5
			else if (Application.loadedLevelName == "Scene_5") {
				// Same hit test with damage of 0.04 per hit.
				Vector3 forward = transform.TransformDirection (Vector3.forward) * 50;
				Debug.DrawRay (bullet_clone.transform.position, forward, Color.green);
				if (Physics.Raycast (bullet_clone.transform.position, forward, out hit, 80f)) {
					if (hit.collider.tag == "Heli" || hit.collider.tag == "Player") {
						
						Player_Health.check_health = Player_Health.check_health - 0.04f;
						health_bar [0].fillAmount = Player_Health.check_health;
						health_bar [1].fillAmount = Player_Health.check_health;
						audiosource.PlayOneShot (bullet_hit_player);// to play hitting sound
						health_percent = Player_Health.check_health * 100f;
						health_percent = (int)health_percent;

						if (health_percent == 98) {
							check_percent = 90;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 95) {
							check_percent = 85;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 92) {
							check_percent = 70;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 88) {
							check_percent = 55;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 83) {
							check_percent = 35;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 79) {
							check_percent = 25;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 75) {
							check_percent = 20;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 73) {
							check_percent = 10;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 69) {
							
							check_percent = 0;
							health_percentage.text = "" + check_percent + "%";
						}

						print ("There is something in front of the object!");
					}
				}
			}
			else 
			{
				// Covers Scene_1, Scene_2 and any other scene; the hit sound depends on the scene,
				// and scenes other than 1, 2 and 4 play no sound.
				Vector3 forward = transform.TransformDirection (Vector3.forward) * 100;
				Debug.DrawRay (bullet_clone.transform.position, forward, Color.green);
				if (Physics.Raycast (bullet_clone.transform.position, forward, out hit, 80f)) { // this executes when bullet hits on heli or player
					if (hit.collider.tag == "Heli" || hit.collider.tag == "Player") {
						
						Player_Health.check_health = Player_Health.check_health - 0.009f;
						health_bar [0].fillAmount = Player_Health.check_health;
						health_bar [1].fillAmount = Player_Health.check_health;
						health_percent = Player_Health.check_health * 100f;
						print ("random:" + bullet_hitted_heli);
						if (Application.loadedLevelName == "Scene_2" || Application.loadedLevelName == "Scene_4") {
							audiosource.PlayOneShot (bullet_hit_player);// to play hitting sound
						}
						if (Application.loadedLevelName == "Scene_1")
						{
							audiosource.PlayOneShot (bullet_hit_player_heli);// to play hitting sound
						}
						health_percent = (int)health_percent;
						if (health_percent == 98) {
							check_percent = 90;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 95) {
							check_percent = 85;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 92) {
							check_percent = 70;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 88) {
							check_percent = 55;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 83) {
							check_percent = 35;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 79) {
							check_percent = 25;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 75) {
							check_percent = 20;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 73) {
							check_percent = 10;
							health_percentage.text = "" + check_percent + "%";
						}
						if (health_percent == 69) {
							
							check_percent = 0;
							health_percentage.text = "" + check_percent + "%";
						}

						print ("There is something in front of the object!");
					}
				}
			}
		}

		else 
		{
			// When the enemy is not firing, the muzzle flash is turned off every frame.
			muzzle.SetActive (false);
		}

	}

	/// <summary>
	/// Keeps the shared alert flag as it is; neither branch changes its value.
	/// </summary>
	void Enemy_alert()
	{
		//puts alert true since some one has alert us this also does the nothing but exist
		if (alert == true) 
		{
			alert = true;
		
		} 
		else 
		{
			alert = false;
		}
	}

	/// <summary>
	/// While the shared is_run or get_Alert flag is false, plays the run animation at 0.8 speed and
	/// raises agent speed to 4.
	/// </summary>
	void Enemy_run()
    {

        //puts is_run true if any one on the kaboodle set it false if any one hasnt set it
        if (is_run == true)
        {
            is_run = true;
        }

        else
        {
            enemy.GetComponent<Animation>().Play("Run_Rifle");
            enemy.GetComponent<Animation>()["Run_Rifle"].speed = 0.8f;
            nav_Agent.speed = 4;
            is_run = false;
        }

        if (get_Alert == false)
        {
            enemy.GetComponent<Animation>().Play("Run_Rifle");
            enemy.GetComponent<Animation>()["Run_Rifle"].speed = 0.8f;
            nav_Agent.speed = 4;
        }
    }

    /// <summary>
    /// Ping-pong patrol: within 4 units of one end the agent is sent to the other end. The first
    /// test uses &lt;= and the second &lt;, so at exactly 4 units only target 0 counts as reached.
    /// Needs at least two entries in target.
    /// </summary>
    void distance_to_move_enemy()
    {
        // means that enemy will go back and fourth between doors using nav mesh
        dist1 = Vector3.Distance(target[0].position, nav_Agent.transform.position);
        dist2 = Vector3.Distance(target[1].position, nav_Agent.transform.position);
        if (dist1 <= 4)
        {
            nav_Agent.destination = target[1].position;

        }
        if (dist2 < 4)
        {
            nav_Agent.destination = target[0].position;
        }
    }

    //on level 2

    void Enemy_patrolling_first_point()
    {
        // Distances to the two firing spots are cached here; Enemy_patrolling_second_point reads
        // dist4 without recomputing it.
        dist3 = Vector3.Distance(target[2].position, nav_Agent.transform.position);
        dist4 = Vector3.Distance(target[3].position, nav_Agent.transform.position);
        // Any alert sends this enemy to the first firing spot.
        if (is_run == false || get_Alert == false)
        {
            nav_Agent.destination = target[2].position;
        }
        if (start_fire == true)
        {
            // On arrival within 1.6 units the agent stops, the shooting animation is layered over
            // the others at weight 0.7, and check_fire starts Enemy_fire.
            if (dist3 < 1.6)
            {
                enemy.GetComponent<Enemy_Movement>().enabled = false;
                nav_Agent.Stop(true);
                enemy.GetComponent<Animation>().Stop("Down");
                enemy.GetComponent<Animation>().Stop("Run_Rifle");
                print("stop");
                check_fire = true;
                GetComponent<Animation>()["Shot_Rifle0"].layer = 1;
                enemy.GetComponent<Animation>().Play("Shot_Rifle0");
                GetComponent<Animation>()["Shot_Rifle0"].weight = 0.7f;
                transform.LookAt(player.transform);
                // When Select_Spot_to_Shoot.Left_count is positive, firing ends once
                // check_position passes 100, and hide_position is reset so the hide phase counts
                // from zero.
                if (Select_Spot_to_Shoot.Left_count > 0)
                {
                    check_position3++;
                    if (check_position > 100)
                    {
                        start_fire = false;
                        check_fire = false;
                        hide_position = 0;
                    }
                }
                // Firing lasts a set number of frames chosen by the enemy's name: 180, 540 or
                // 1000. At 60 frames per second, 540 is about 9 seconds. Names outside these
                // groups keep firing at this spot.
                check_position++;
                if (this.gameObject.name == "Enemy_1" || this.gameObject.name == "Enemy_1.3" || this.gameObject.name == "Enemy_1.6")
                {
                    if (check_position > 180)
                    {
                        start_fire = false;
                        check_fire = false;
                        check_position2 = 0;
                    }
                }
                else if (this.gameObject.name == "Enemy_1.1" || this.gameObject.name == "Enemy_1.4" || this.gameObject.name == "Enemy_1.7")
                {
                    if (check_position > 540)
                    {
                        start_fire = false;
                        check_fire = false;
                        check_position2 = 0;
                    }
                }
                else if (this.gameObject.name == "Enemy_1.2" || this.gameObject.name == "Enemy_1.5" || this.gameObject.name == "Enemy_1.8")
                {
                    if (check_position > 1000)
                    {
                        start_fire = false;
                        check_fire = false;
                        check_position2 = 0;
                    }
                }
            }
        }

        else
        {
            // After firing ends, the enemy crouches in place if Left_count is positive and
            // otherwise runs to the second spot.
            if (Select_Spot_to_Shoot.Left_count > 0)
            {
                Enemy_hide_at_spot2();
            }
            else
            {
                Enemy_patrolling_second_point();
            }
        }
    }

    /// <summary>
    /// Second phase of the Scene_2 loop: run to target 3 at speed 4, then fire there for a set
    /// number of frames. The enemy then sets start_fire back to true with speed 10 and
    /// check_position at 0, which hands control back to the first-spot branch.
    /// </summary>
    void Enemy_patrolling_second_point()
    {

        if (start_fire == false)
        {
            nav_Agent.Resume();
            nav_Agent.speed = 4;
            nav_Agent.destination = target[3].position;
            enemy.GetComponent<Enemy_Movement>().enabled = true;
            enemy.GetComponent<Animation>().Play("Run_Rifle");
            // Uses the dist4 cached earlier in the same frame by Enemy_patrolling_first_point.
            if (dist4 < 1.6)
            {
                enemy.GetComponent<Enemy_Movement>().enabled = false;
                nav_Agent.Stop(true);
                enemy.GetComponent<Animation>().Stop("Run_Rifle");
                print("stop");
                check_fire = true;

                GetComponent<Animation>()["Shot_Rifle0"].layer = 1;
                enemy.GetComponent<Animation>().Play("Shot_Rifle0");
                GetComponent<Animation>()["Shot_Rifle0"].weight = 0.7f;
                transform.LookAt(player.transform);
                check_position2++;
                // Firing time at the second spot by name group: 150, 180 or 250 frames.
                if (this.gameObject.name == "Enemy_1" || this.gameObject.name == "Enemy_1.3" || this.gameObject.name == "Enemy_1.6")
                {
                    if (check_position2 > 150)
                    {
                        check_fire = false;
                        start_fire = true;
                        nav_Agent.Resume();
                        nav_Agent.speed = 10;
                        check_position = 0;
                    }
                }
                else if (this.gameObject.name == "Enemy_1.1" || this.gameObject.name == "Enemy_1.4" || this.gameObject.name == "Enemy_1.7")
                {
                    if (check_position2 > 180)
                    {
                        check_fire = false;
                        start_fire = true;
                        nav_Agent.Resume();
                        nav_Agent.speed = 10;
                        check_position = 0;
                    }
                }
                else if (this.gameObject.name == "Enemy_1.2" || this.gameObject.name == "Enemy_1.5" || this.gameObject.name == "Enemy_1.8")
                {
                    if (check_position2 > 250)
                    {
                        check_fire = false;
                        start_fire = true;
                        nav_Agent.Resume();
                        nav_Agent.speed = 10;
                        check_position = 0;
                    }
                }
            }
        }

        else if (get_Alert == false)
        {
            nav_Agent.Resume();
            nav_Agent.speed = 5;
            nav_Agent.destination = target[3].position;
            enemy.GetComponent<Enemy_Movement>().enabled = true;
            enemy.GetComponent<Animation>().Play("Run_Rifle");
            if (dist4 < 1.6)
            {
                enemy.GetComponent<Enemy_Movement>().enabled = false;
                nav_Agent.Stop(true);
                enemy.GetComponent<Animation>().Stop("Run_Rifle");
                print("stop");
                check_fire = true;

                GetComponent<Animation>()["Shot_Rifle0"].layer = 1;
                enemy.GetComponent<Animation>().Play("Shot_Rifle0");
                GetComponent<Animation>()["Shot_Rifle0"].weight = 0.7f;
                transform.LookAt(player.transform);
                check_position2++;
                if (this.gameObject.name == "Enemy_1" || this.gameObject.name == "Enemy_1.3" || this.gameObject.name == "Enemy_1.6")
                {
                    if (check_position2 > 150)
                    {
                        check_fire = false;
                        start_fire = true;
                        nav_Agent.speed = 10;
                        check_position = 0;

                    }
                }
                else if (this.gameObject.name == "Enemy_1.1" || this.gameObject.name == "Enemy_1.4" || this.gameObject.name == "Enemy_1.7")
                {
                    if (check_position2 > 180)
                    {
                        check_fire = false;
                        start_fire = true;
                        nav_Agent.speed = 10;
                        check_position = 0;
                    }
                }
                else if (this.gameObject.name == "Enemy_1.2" || this.gameObject.name == "Enemy_1.5" || this.gameObject.name == "Enemy_1.8")
                {
                    if (check_position2 > 250)
                    {
                        check_fire = false;
                        start_fire = true;
                        nav_Agent.speed = 10;
                        check_position = 0;
                    }
                }
            }
        }
    }


    /// <summary>
    /// Crouch phase: plays Down on animation layer 2 at weight 1.2 and disables movement for 120
    /// frames. It then sets start_fire so the enemy fires again, clearing check_position and
    /// check_position3. hide_position is not cleared here; it is reset when the next firing phase
    /// ends.
    /// </summary>
    void Enemy_hide_at_spot2()
    {
        if (start_fire == false)
        {
            enemy.GetComponent<Animation>().Stop("Run_Rifle");
            GetComponent<Animation>()["Down"].layer = 2;
            enemy.GetComponent<Animation>().Play("Down");
            GetComponent<Animation>()["Down"].weight = 1.2f;
            enemy.GetComponent<Enemy_Movement>().enabled = false;
            hide_position++;
            if (hide_position > 120)
            {
                start_fire = true;
                check_position = 0;
                check_position3 = 0;
            }
        }

        else if (get_Alert == false)
        {
            enemy.GetComponent<Animation>().Stop("Run_Rifle");
            GetComponent<Animation>()["Down"].layer = 2;
            enemy.GetComponent<Animation>().Play("Down");
            GetComponent<Animation>()["Down"].weight = 1.2f;
            enemy.GetComponent<Enemy_Movement>().enabled = false;
            hide_position++;
            if (hide_position > 120)
            {
                start_fire = true;
                check_position = 0;
                check_position3 = 0;
            }
        }
    }

    // on level scene 1

    void Enemies_distance_level1()
    {
        // Scene_1 enemies start firing within 5 units of the base entrance, and the three named
        // ones from 7 units. check_fire is never cleared here, so once set they keep shooting.
        dist = Vector3.Distance(enemy.transform.position, base_entrance.transform.position);
        if (dist < 5)
        {
            check_fire = true;
            enemy.GetComponent<Animation>().Play("Shot_Rifle0");
            transform.LookAt(player.transform);
            fire_position.LookAt(player.transform);
        }
        if (this.gameObject.name == "Enemy_3" || this.gameObject.name == "Enemy_7" || this.gameObject.name == "Enemy_9")
        {
            if (dist < 7)
            {
                check_fire = true;
                enemy.GetComponent<Animation>().Play("Shot_Rifle0");
                transform.LookAt(player.transform);
                fire_position.LookAt(player.transform);
            }
        }
    }

    // on level scene 4
    void Enemy_Player_range()
    {
        // Scene_4 engagement: Enemy_1 stops and fires within 15 units, every other enemy within
        // 20.
        dist = Vector3.Distance(enemy.transform.position, player.transform.position);
        if (this.gameObject.name == "Enemy_1") {
			if (dist < 15) {

				enemy.GetComponent<Enemy_Movement> ().enabled = false;
				nav_Agent.Stop (true);
				check_fire = true;
				enemy.GetComponent<Animation> ().Play ("Shot_Rifle0");
				transform.LookAt (player.transform);
				fire_position.LookAt (player.transform);
				check_range = true;
			} else {
				// Out of range: an enemy that was in range before chases at speed 2; one that was
				// never in range only chases after the alert, at speed 3. The chase moves the
				// target 0 waypoint itself onto the player and steers there.
				if (check_range == true) {
					nav_Agent.Resume ();
					nav_Agent.speed = 2;
					target [0].position = player.transform.position;
					nav_Agent.destination = target [0].position;
					enemy.GetComponent<Enemy_Movement> ().enabled = true;
					enemy.GetComponent<Animation> ().Play ("Run_Rifle");
					enemy.GetComponent<Animation> () ["Run_Rifle"].speed = 0.8f;
					check_fire = false;
				} else if (get_Alert == false) {
					nav_Agent.Resume ();
					nav_Agent.speed = 3;
					target [0].position = player.transform.position;
					nav_Agent.destination = target [0].position;
					enemy.GetComponent<Enemy_Movement> ().enabled = true;
					enemy.GetComponent<Animation> ().Play ("Run_Rifle");
					enemy.GetComponent<Animation> () ["Run_Rifle"].speed = 0.8f;
					check_fire = false;
				}
			}
		} else if (dist < 20) {
			enemy.GetComponent<Enemy_Movement> ().enabled = false;
			nav_Agent.Stop (true);
			check_fire = true;
			enemy.GetComponent<Animation> ().Play ("Shot_Rifle0");
			transform.LookAt (player.transform);
			fire_position.LookAt (player.transform);
			check_range = true;
		} else {
			if (check_range == true) {
				nav_Agent.Resume ();
				nav_Agent.speed = 2;
				target [0].position = player.transform.position;
				nav_Agent.destination = target [0].position;
				enemy.GetComponent<Enemy_Movement> ().enabled = true;
				enemy.GetComponent<Animation> ().Play ("Run_Rifle");
				enemy.GetComponent<Animation> () ["Run_Rifle"].speed = 0.8f;
				check_fire = false;
			} else if (get_Alert == false) {
				nav_Agent.Resume ();
				nav_Agent.speed = 3;
				target [0].position = player.transform.position;
				nav_Agent.destination = target [0].position;
				enemy.GetComponent<Enemy_Movement> ().enabled = true;
				enemy.GetComponent<Animation> ().Play ("Run_Rifle");
				enemy.GetComponent<Animation> () ["Run_Rifle"].speed = 0.8f;
				check_fire = false;
			}
		}
	}

	// on level scene 3
	void Enemy_Alert_at_watchTower()
	{
		enemy.GetComponent<Animation> ().Stop ("idle");
		enemy.GetComponent<Animation> ().Play ("Down");
		check_fire = false;
		stand_up++;
		if (stand_up > 120) 
		{
			start_fire = true;
			stand_up = 0;
		}
	}

	/// <summary>
	/// Shooting half of the tower cycle: the guard faces the player and fires for 120 calls, then
	/// switches to crouching through Enemy_Alert_at_watchTower.
	/// </summary>
	void Enemy_open_fire_from_tower()//Scene3
	{
		if (start_fire == true) 
		{
			enemy.GetComponent<Animation> ().Stop ("Down");
			check_fire = true;
			enemy.GetComponent<Animation> ().Play ("Shot_Rifle0");
			transform.LookAt (player.transform);
			hide_at_tower++;
			if (hide_at_tower > 120) 
			{
				start_fire = false;
				hide_at_tower = 0;
			}
		}
		else 
		{
			Enemy_Alert_at_watchTower ();
		}
	}



	/// <summary>
	/// Scene_5 routine, active only while the static find_Enemy_player_range.in_range is true. The
	/// agent is fetched here because Start does not fetch it for this scene. Movement and the walk
	/// animation are switched on before the range test, so a close enemy is stopped again in the
	/// same call.
	/// </summary>
	void check_Enemy_Player_Range()// level 5
	{
		dist = Vector3.Distance (enemy.transform.position, player.transform.position);
		if (find_Enemy_player_range.in_range == true) 
		{
			enemy.GetComponent<Animation> ().Play ("Walk_Rifle");
			nav_Agent = GetComponent<UnityEngine.NavMeshAgent> ();
			enemy.GetComponent<Enemy_Movement> ().enabled = true;
			distance_to_move_enemy ();
			// Enemies 15 to 20 engage within 20 units, and only chase after the alert; all others
			// engage within 25 units and use the same in-range or alert rule as Scene_4, at speed
			// 2.
			if (this.gameObject.name == "Enemy_15" || this.gameObject.name == "Enemy_16" || this.gameObject.name == "Enemy_17" || this.gameObject.name == "Enemy_18" || this.gameObject.name == "Enemy_19" || this.gameObject.name == "Enemy_20") {
				if (dist < 20) {
					enemy.GetComponent<Enemy_Movement> ().enabled = false;
					nav_Agent.Stop (true);
					check_fire = true;
					enemy.GetComponent<Animation> ().Stop ("Walk_Rifle");
					GetComponent<Animation> () ["Shot_Rifle0"].layer = 1;
					enemy.GetComponent<Animation> ().Play ("Shot_Rifle0");
					GetComponent<Animation> () ["Shot_Rifle0"].weight = 0.7f;
					transform.LookAt (player.transform);
					fire_position.LookAt (player.transform);
					check_range = true;
				} else {
					if (get_Alert == false) {
						nav_Agent.Resume ();
						nav_Agent.speed = 2;
						target [0].position = player.transform.position;
						nav_Agent.destination = target [0].position;
						enemy.GetComponent<Enemy_Movement> ().enabled = true;
						enemy.GetComponent<Animation> ().Play ("Walk_Rifle");
						check_fire = false;
					}
				}
			} else if (dist < 25) {
				enemy.GetComponent<Enemy_Movement> ().enabled = false;
				nav_Agent.Stop (true);
				check_fire = true;
				enemy.GetComponent<Animation> ().Stop ("Walk_Rifle");
				GetComponent<Animation> () ["Shot_Rifle0"].layer = 1;
				enemy.GetComponent<Animation> ().Play ("Shot_Rifle0");
				GetComponent<Animation> () ["Shot_Rifle0"].weight = 0.7f;
				transform.LookAt (player.transform);
				fire_position.LookAt (player.transform);
				check_range = true;
			} else {
				if (check_range == true) {
					nav_Agent.Resume ();
					nav_Agent.speed = 2;
					target [0].position = player.transform.position;
					nav_Agent.destination = target [0].position;
					enemy.GetComponent<Enemy_Movement> ().enabled = true;
					enemy.GetComponent<Animation> ().Play ("Walk_Rifle");
					check_fire = false;
				} else if (get_Alert == false) {
					nav_Agent.Resume ();
					nav_Agent.speed = 2;
					target [0].position = player.transform.position;
					nav_Agent.destination = target [0].position;
					enemy.GetComponent<Enemy_Movement> ().enabled = true;
					enemy.GetComponent<Animation> ().Play ("Walk_Rifle");
					check_fire = false;
				}
			}
		}
	}

	public void Show_at_Zoom()
	{
	}

    // draws pointers over the enemy and the player while the radar camera is active
    void OnGUI()
    {
        // The pointers are drawn only while the radar camera object is active. GUI coordinates
        // start at the top of the screen, so the camera's y is flipped with Screen.height.
        if (radar_Cam.activeInHierarchy == true)
        {
            Vector3 screenPos1 = radar_Cam.GetComponent<Camera>().WorldToScreenPoint(enemy_target.position);
            // The drawn size is 0.65 of the texture while the offset is width/4.1. For a 64-pixel
            // texture that is 41.6 pixels drawn, shifted about 15.6 pixels up and left of the
            // projected point.
            GUI.DrawTexture(new Rect(screenPos1.x - enemy_pointer.width / 4.1f, Screen.height - screenPos1.y - enemy_pointer.height / 4.1f,
            enemy_pointer.width * 0.65f, enemy_pointer.height * 0.65f), enemy_pointer);

            // The player's pointer is drawn only in Scene_2 and Scene_3.
            if (Application.loadedLevelName == "Scene_2" || Application.loadedLevelName == "Scene_3")
            {
                Vector3 screenPos2 = radar_Cam.GetComponent<Camera>().WorldToScreenPoint(player_target.position);
                GUI.DrawTexture(new Rect(screenPos2.x - player_pointer.width / 4.3f, Screen.height - screenPos2.y - player_pointer.height / 4.3f,
                    player_pointer.width * 0.65f, player_pointer.height * 0.65f), player_pointer);
            }
        }
    }
}
