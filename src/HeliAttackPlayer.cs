/*
 * Makes a helicopter fire paired bullets at the player on a timer once the player is within a
 * range that depends on the scene. Each Update calls distance() to set start_fire. Once fireRate
 * seconds have passed since t, it spawns a bullet at each of two fire positions, pushes both
 * toward the player and raycasts from the first. A hit on a Heli- or Player-tagged collider lowers
 * the static Player_Health.check_health and refreshes the health bars and the percentage text.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeliAttackPlayer : MonoBehaviour {
	public GameObject player;
	public GameObject enemy;
	public GameObject bullet;
	public GameObject heli;
	public GameObject[] fire_positions;
	public Transform[] fire_position;
	public GameObject[] muzzle;
	public Image[] health_bar;
	public Text health_percentage;

	public AudioClip bullet_hit_player;
	private AudioSource audiosource;
	private Vector3 direction,direction1;
	private RaycastHit hit;
	private Ray ray;
	public float t;
	private GameObject bullet_clone,bullet_clone1;
	/// <summary>
	/// Start replaces this initial fireRate.
	/// </summary>
	private float dist,fireRate = 1.5f;
	private float health_percent;
	private float check_percent;
	private bool start_fire;
	// Use this for initialization
	void Start () {

		t = Time.time;
		// With integer arguments Random.Range excludes the maximum, so the interval between
		// volleys is 1 or 2 seconds.
		fireRate = Random.Range (1,3);
		audiosource = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
		distance ();
		if (start_fire) {
			// Waits until fireRate seconds after the last volley; t is reset only when a volley
			// fires.
			if(t+fireRate>Time.time)
			{
				return;
			}
			bullet_clone = (GameObject)Instantiate(bullet,fire_position[0].position,Quaternion.identity);
			direction = player.transform.position - fire_position[0].position;
			// The force uses the unnormalised vector, so it grows with distance: a player 50 units
			// away gets a push of magnitude 500.
			bullet_clone.GetComponent<Rigidbody>().AddForce(direction*10);
			
			bullet_clone1 = (GameObject)Instantiate(bullet,fire_position[1].position,Quaternion.identity);
			direction1 = player.transform.position - fire_position[1].position;
			bullet_clone1.GetComponent<Rigidbody>().AddForce(direction1*10);
			
			muzzle[0].SetActive(true);
			muzzle[1].SetActive(true);
			t = Time.time;
			Debug.DrawRay(bullet_clone.transform.position,direction*10, Color.green);
			Debug.DrawRay(bullet_clone1.transform.position,direction1*10, Color.green);
			
			// Damage comes from this ray cast from the first bullet's spawn point, not from bullet
			// collisions; the second bullet causes no damage in this code.
			if (Physics.Raycast(bullet_clone.transform.position,direction, out hit, 100))
			{
				if(hit.collider.tag == "Heli" || hit.collider.tag =="Player")
				{
					Player_Health.check_health -= 0.09f;
					health_bar[0].fillAmount = Player_Health.check_health;
					health_bar[1].fillAmount = Player_Health.check_health;
					audiosource.PlayOneShot(bullet_hit_player);
					// The text is a coarse step function of health truncated to an integer. Later
					// checks overwrite earlier ones, so health 0.91 gives 91, passes the 98, 95
					// and 92 checks, and shows 70%. Above 98 the text is left as it was.
					health_percent = Player_Health.check_health*100f;
					health_percent = (int)health_percent; 
					if(health_percent <=98)
					{
						check_percent= 90;
						health_percentage.text = ""+check_percent + "%";  
					}
					if(health_percent <=95)
					{
						check_percent= 85;
						health_percentage.text = ""+check_percent + "%";  
					}
					if(health_percent <=92)
					{
						check_percent= 70;
						health_percentage.text = ""+check_percent + "%";  
					}
					if(health_percent <=88)
					{
						check_percent= 55;
						health_percentage.text = ""+check_percent + "%";  
					}
					if(health_percent<=83)
					{
						check_percent = 35;
						health_percentage.text = ""+check_percent + "%";  
					}
					if(health_percent<=79)
					{
						check_percent =25;
						health_percentage.text = ""+check_percent + "%";  
					}
				   if(health_percent<=75)
					{
						check_percent =20;
						health_percentage.text = ""+check_percent + "%";  
					}
				   if(health_percent<=73) 
					{
						check_percent =10;
						health_percentage.text = ""+check_percent + "%";  
					}
					if(health_percent<=69) 
					{
						check_percent =0;
						health_percentage.text = ""+check_percent +"%";  
					}
					if(check_percent==0)
					{
					}
					
					print("There is something in front of the object!");
				}
				
			}
		}	
	}
	void distance()
	{
		// In Scene_2 this only turns firing on, once within 60 units. In Scene_4 firing is on at
		// 110 or less and off beyond that. In any other scene start_fire stays false.
		dist = Vector3.Distance (player.transform.position, heli.transform.position);

		if(Application.loadedLevelName =="Scene_2" && dist < 60f)
		{
			     start_fire = true;
		}
		if(Application.loadedLevelName =="Scene_4")
		{
				if(dist<=110f)
				{
					start_fire = true;
				}
				if(dist>110f)
				{
					start_fire =false;
				}
		}
	}
}
