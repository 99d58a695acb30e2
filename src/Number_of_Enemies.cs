/*
 * Checks in each scene whether groups of enemies have been destroyed, then activates later waves,
 * replaces helicopters or reveals the bomb button. Destroyed objects compare equal to null, so
 * each check tests that every listed reference is gone. Counters make each reaction fire once and
 * in order, since Update re-runs every check each frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class Number_of_Enemies : MonoBehaviour {

    public GameObject Enemy_1;
	public GameObject Enemy_2;
	public GameObject Enemy_3;
	public GameObject Enemy_4;
	public GameObject Enemy_5;
	public GameObject Enemy_6;
	public GameObject Enemy_7;
	public GameObject Enemy_8;
	public GameObject Enemy_9;
	public GameObject Enemy_10;
	public GameObject Enemy_11;
	public GameObject Enemy_12;
	public GameObject Enemy_13;
	public GameObject Enemy_14;
	public GameObject Enemy_15;
	public GameObject Enemy_16;
	public GameObject Enemy_17;
	public GameObject Enemy_18;
	public GameObject Enemy_19;
	public GameObject Enemy_20;

	public GameObject bomb_btn;
	public  GameObject enemy1;
	public  GameObject enemy2;
	public  GameObject enemy3;
	public  GameObject enemy4;
	public  GameObject enemy5;
	public  GameObject enemy6;
	public  GameObject enemy7;
	public  GameObject enemy8;
	public  GameObject enemy9;
	public  GameObject heli_1;
	public  GameObject heli_2;
	public  GameObject heli_3;
	public  GameObject heli_4;
	/// <summary>
	/// Highest bomb spot counted as cleared in Scene_5, from 1 to 4. It is static, so Start resets
	/// it, since it would otherwise carry over from an earlier load.
	/// </summary>
	public static int check_bomb = 0;
	/// <summary>
	/// Wave stage: 0 waits for the first group and 1 for the second. Scene_2 runs a second,
	/// independent chain on check_enemy_spot2.
	/// </summary>
	int check_enemy;
	int check_enemy_spot2;
	int check_heli;
	int check_heli_1;
	int check_bomb_btn;
	public Image health;
	float time = 10.0f;
	
	
	void Start () {
		check_bomb = 0;
		
	
		
	}
	
	void Update () {

		if (Application.loadedLevelName == "Scene_1") { 
			if (enemy1 ==null && enemy2 ==null && check_enemy == 0) {
				enemy4.SetActive(true);
				enemy5.SetActive(true);
				check_enemy++;
			}
			if (enemy4 ==null && enemy5 == null && check_enemy == 1) {
				check_enemy++;
			}
			
			if (enemy6 ==null && enemy7 ==null && check_enemy == 2) {
				check_enemy++;
			}
		}
		
		if (Application.loadedLevelName == "Scene_2") {
			if (Enemy_1 == null && Enemy_2 == null && Enemy_3 == null && check_enemy == 0) {
			
				// Each new wave raises the alert, clears get_Alert and refreshes the health bar
				// from Player_Health.check_health.
				Attack_on_Player.alert = true;
				Attack_on_Player.get_Alert = false;
				health.fillAmount = Player_Health.check_health;
				Enemy_4.SetActive(true);
				Enemy_5.SetActive(true);
				Enemy_6.SetActive(true);
				check_enemy++;
			}
			if (Enemy_4 == null && Enemy_5 == null && Enemy_6 == null && check_enemy == 1) {
				Attack_on_Player.alert = true;
				Attack_on_Player.get_Alert = false;
				health.fillAmount = Player_Health.check_health;
				Enemy_7.SetActive(true);
				Enemy_8.SetActive(true);
				Enemy_9.SetActive(true);
				check_enemy++;
			}
			
			
			if (Enemy_11 == null && Enemy_12 == null && Enemy_13 == null && check_enemy_spot2 == 0) {
				Attack_on_Player.alert = true;
				Attack_on_Player.get_Alert = false;
				health.fillAmount = Player_Health.check_health;
				Enemy_14.SetActive(true);
				Enemy_15.SetActive(true);
				Enemy_16.SetActive(true);
				check_enemy_spot2++;
			}
			if (Enemy_14 == null && Enemy_15 == null && Enemy_16 == null && check_enemy_spot2 == 1) {
				Attack_on_Player.alert = true;
				Attack_on_Player.get_Alert = false;
				health.fillAmount = Player_Health.check_health;
				// Enemy_5 is turned off if it is still alive when this chain's last wave starts.
				if (Enemy_5 != null) Enemy_5.SetActive(false);
				Enemy_17.SetActive(true);
				Enemy_18.SetActive(true);
				Enemy_19.SetActive(true);
				check_enemy_spot2++;
			}
		
		}
		
		if (Application.loadedLevelName == "Scene_4") {
			// check_heli counts up on every frame once heli_1 is gone, so heli_3 is activated only
			// on the first such frame. heli_2 and heli_4 work the same way.
			if (heli_1 ==null) {
				check_heli++;
				if (check_heli==1) {
					heli_3.SetActive(true);
				}
			}
			if (heli_2 ==null) {
				check_heli_1++;
				if (check_heli_1==1) {
					heli_4.SetActive(true);
				}
			}
		}
		
		if (Application.loadedLevelName == "Scene_5") {
			
			// The checks run in order each frame, so check_bomb ends as the last satisfied group;
			// with groups 1 and 2 both cleared it is 2.
			if (Enemy_6 ==null && Enemy_7 == null && Enemy_8 == null) {
				check_bomb =1;
				if (check_bomb_btn==0) {
					// Making the CanvasGroup opaque reveals the button; check_bomb_btn steps from
					// 0 to 4 so each spot reveals it once.
					bomb_btn.GetComponent<CanvasGroup>().alpha = 1;
					
					check_bomb_btn++;
					
				}
			}
			if (Enemy_1 ==null && Enemy_2 == null && Enemy_3 == null && Enemy_4 ==null && Enemy_5 == null) {
				check_bomb =2;
				// If this group is cleared first, the counter goes from 0 to 1 here and to 2
				// below, revealing the button once. Group 3 then needs the counter at 2.
				if (check_bomb_btn==0) check_bomb_btn =1;
				if (check_bomb_btn==1) {
					bomb_btn.GetComponent<CanvasGroup>().alpha = 1;
					
					check_bomb_btn++;
					
				}
			}
			if (Enemy_13 ==null && Enemy_14 == null ) {
				check_bomb =3;
				if (check_bomb_btn==2) {
					bomb_btn.GetComponent<CanvasGroup>().alpha = 1;

					check_bomb_btn++;

				}
			}
			if (Enemy_15 ==null && Enemy_16 == null && Enemy_17 ==null && Enemy_18 == null && Enemy_19 ==null &&
			    Enemy_20 ==null && Enemy_9 == null &&Enemy_10 == null &&Enemy_11 ==null && Enemy_12 == null) {
				check_bomb =4;
				if (check_bomb_btn==3) {
					bomb_btn.GetComponent<CanvasGroup>().alpha = 1;
					
					check_bomb_btn++;
				}
			}

		}
	}
}
