/*
 * Handles bullet hits by overriding OnHit, where the collider's tag decides scoring, reward and
 * damage. The scoring tags add to the static Game_UI.score and, when the inherited RootObject has
 * an Enemy_Status, apply the bullet's damage, call the Game_UI found in Start and add points to
 * the stored Total_points1 balance. The hit sound and base handling then run for every hit. Start
 * resets the static counters, which every instance shares.
 */
using UnityEngine;
using UnityEngine.UI;


public class Hit_Body_main : AS_BulletHiter {

	public Text[] shot;
	public Animator[] test_shot;
	public GameObject Game_score;
	private Game_UI game_UI;
	/// <summary>
	/// Static, so one count is shared by all instances: body hits on different enemies add to the
	/// same number_of_shoot.
	/// </summary>
	public static int number_of_shoot=0,destroyed_jeep,num_of_gunship;
	public Animator heli_rotation;
	
	private int check_anim,check_sound;
	private GameObject action_cam; 
	private Animator cash_anim;
	private GameObject cash_amount;
	public AudioClip hitVoice_head;
	public GameObject source_object;
	private AudioSource audiosource;
	
	// Use this for initialization
	void Start () {
		number_of_shoot = 0;
		destroyed_jeep =0;
		num_of_gunship =0;
		// game_UI and audiosource are assigned only when the loaded scene is one of Scene_1 to
		// Scene_5.
		if (Application.loadedLevelName == "Scene_1") {
						game_UI = GameObject.Find ("UI_manager").GetComponent<Game_UI> ();
						audiosource = source_object.GetComponent<AudioSource>();
			
				}
		if (Application.loadedLevelName == "Scene_2") {
						game_UI = GameObject.Find ("UI_manager").GetComponent<Game_UI> ();
						audiosource = source_object.GetComponent<AudioSource>();
			
				}
		if (Application.loadedLevelName == "Scene_3") {
						game_UI = GameObject.Find ("UI_manager").GetComponent<Game_UI> ();
						audiosource = source_object.GetComponent<AudioSource>();
			
				}
		if (Application.loadedLevelName == "Scene_4") {
			game_UI = GameObject.Find ("UI_manager").GetComponent<Game_UI> ();
			audiosource = source_object.GetComponent<AudioSource>();
			
		}
		if (Application.loadedLevelName == "Scene_5") {
			game_UI = GameObject.Find ("UI_manager").GetComponent<Game_UI> ();
			audiosource = source_object.GetComponent<AudioSource>();
			
		}
	

	}
		
	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
			// Head shots show the tag text on both labels and restart both shot animations with
			// Rebind. The score rises even without an Enemy_Status, but damage, the sound and the
			// 200 points need one.
			if(hit.collider.tag == "Head")
		    {
			print ("Tag : " + hit.collider.tag);
					
			shot[0].enabled =true;
			shot[1].enabled = true;
			shot[0].text =""+ hit.collider.tag+ " Shot";
			shot[1].text =""+ hit.collider.tag+ " Shot";	
			test_shot[0].enabled = true;
			test_shot[1].enabled = true;
			test_shot[0].Rebind();
			test_shot[1].Rebind();
				Game_UI.score = Game_UI.score + 1;
				Attack_on_Player.get_Alert=false;
						if(RootObject.GetComponent<Enemy_Status>())
						{
							RootObject.GetComponent<Enemy_Status>().ApplyDamage(bullet.Damage,bullet.transform.forward * bullet.HitForce);
							game_UI.Score();
							audiosource.PlayOneShot(hitVoice_head);
							
						    PlayerPrefs.SetInt("Total_points1",PlayerPrefs.GetInt("Total_points1")+200);
						}
		    }
	
		        // Body hits count only on every second hit. The first sets number_of_shoot to 1;
		        // the second resets it to 0, then scores and, with an Enemy_Status, damages and
		        // awards 100 points.
		        if(hit.collider.tag == "Body")
		         {	
					print ("Tag : " + hit.collider.tag);
					
					Attack_on_Player.get_Alert=false;
					number_of_shoot = number_of_shoot+1;
					if(number_of_shoot ==2)
					{
					number_of_shoot = 0;
					Game_UI.score = Game_UI.score +1;
					
					if(RootObject.GetComponent<Enemy_Status>())
					{
						RootObject.GetComponent<Enemy_Status>().ApplyDamage(bullet.Damage,bullet.transform.forward * bullet.HitForce);
						game_UI.Score();
						audiosource.PlayOneShot(hitVoice_head);
						PlayerPrefs.SetInt("Total_points1",PlayerPrefs.GetInt("Total_points1")+100);
					}
					}
				}
				// A jeep hit raises destroyed_jeep and the score and hides Game_score whether or
				// not damage applies. With an Enemy_Status it also awards 500 points.
				if(hit.collider.tag == "jeep")
				{
					print ("Tag : " + hit.collider.tag);
				  destroyed_jeep = destroyed_jeep +1;
				   Game_UI.score = Game_UI.score +1;
				    Game_score.SetActive(false);
					if(RootObject.GetComponent<Enemy_Status>())
					{
						
						RootObject.GetComponent<Enemy_Status>().ApplyDamage(bullet.Damage,bullet.transform.forward * bullet.HitForce);
														
						game_UI.jeep_distroy_view();					
						game_UI.Score();
						PlayerPrefs.SetInt("Total_points1",PlayerPrefs.GetInt("Total_points1")+500);
					}
				}

				// A gunship hit awards 1000 points with an Enemy_Status, and in Scene_2 it also
				// sets Player_Health.check_mission_status to 2.
				if(hit.collider.tag == "gunship")
				{
						
					print ("Tag : " + hit.collider.tag);
					Game_UI.score = Game_UI.score +1;

					if(RootObject.GetComponent<Enemy_Status>())
					{
						RootObject.GetComponent<Enemy_Status>().ApplyDamage(bullet.Damage,bullet.transform.forward * bullet.HitForce);

						game_UI.heli_coming();
						game_UI.Score();
						PlayerPrefs.SetInt("Total_points1",PlayerPrefs.GetInt("Total_points1")+1000);
						if(Application.loadedLevelName=="Scene_2")
						{
							Player_Health.check_mission_status = 2;
						}
					}
				}
				// Gives the same score and points as a gunship, without heli_coming or the mission
				// update.
				if (hit.collider.tag == "gunship_clone") {
			print ("Tag : " + hit.collider.tag);
			Game_UI.score = Game_UI.score + 1;


			if (RootObject.GetComponent<Enemy_Status> ()) {
				
				RootObject.GetComponent<Enemy_Status> ().ApplyDamage (bullet.Damage, bullet.transform.forward * bullet.HitForce);

				game_UI.Score ();
				PlayerPrefs.SetInt ("Total_points1", PlayerPrefs.GetInt ("Total_points1") + 1000);
			}
		  }
				// Shots into ground or walls add no score and clear both Attack_on_Player flags.
				if(hit.collider.tag == "DirtAndDust" || hit.collider.tag=="wall")
				{
					print ("Tag : " + hit.collider.tag);
					Attack_on_Player.get_Alert=false;
					Attack_on_Player.is_run=false;
				}

				// Runs for every tag, including ones with no branch above.
				AddAudio(hit.point);
				base.OnHit(hit, bullet);
	}
}
