/*
 * Plays ambient sound once and a briefing clip after one second. It also stores a sound toggle in
 * PlayerPrefs "sound" and applies it through AudioListener.pause. A value of 1 pauses all audio
 * and shows myFirstImage. A value of 0 unpauses it and shows mySecondImage.
 */
using UnityEngine;
using UnityEngine.UI;
public class Game_Sound_manager : MonoBehaviour {
	
	AudioSource audiosource;
	public AudioClip environment_sound;
	public AudioClip gameplay_sound;
	public AudioClip[] bullet_hit_player_heli;
	public AudioClip bullet_hit_enemy_heli;
	public AudioClip desc_voice;
	public Sprite myFirstImage;
	public Sprite mySecondImage;
	public Button Sound_btn_image;
	public Text show_val;
	GameObject[] all_sounds;
	bool back_sound=true;
	bool sound_on;
	
	
	
	void Awake()
	{
        audiosource = GetComponent<AudioSource>();
        Invoke("briefing_voice",1f);
		all_sounds=GameObject.FindGameObjectsWithTag ("Cams");
		// A missing key reads as 0, so audio starts unpaused. Values other than 0 or 1 leave the
		// sprite and listener untouched, and sound_on false.
		if(PlayerPrefs.GetInt("sound")==0)
		{
			Sound_btn_image.image.sprite=mySecondImage;
			AudioListener.pause=false;
		}
		else if(PlayerPrefs.GetInt("sound")==1)
		{
			Sound_btn_image.image.sprite=myFirstImage;
			AudioListener.pause=true;
			sound_on=true;
		}
	}
	void Start()
	{
		
	}
	void Update()
	{
		if(back_sound)
		{
			// Cleared after the first play, so the ambient sound starts once.
			audiosource.PlayOneShot(environment_sound);
			back_sound=false;
		}
	}
	public void briefing_voice()
	{
		audiosource.PlayOneShot(desc_voice);
	}
	/// <summary>
	/// Button handler. It flips sound_on, writes the matching pref, then reapplies the pause from
	/// the pref, keeping sound_on true exactly when the pref is 1.
	/// </summary>
	public void manage_sound()
	{
		if(sound_on==true)
		{
			Sound_btn_image.image.sprite=mySecondImage;
			PlayerPrefs.SetInt("sound",0);
			print (""+PlayerPrefs.GetInt("sound"));
			print ("1");
			sound_on=false;
		}
		else 
		{
			Sound_btn_image.image.sprite=myFirstImage;
			PlayerPrefs.SetInt("sound",1);
			print (""+PlayerPrefs.GetInt("sound"));
			print ("2");
			sound_on=true;
		}
		if(PlayerPrefs.GetInt("sound")==0)
		{
			AudioListener.pause=false;
		}
		else if(PlayerPrefs.GetInt("sound")==1)
		{
			AudioListener.pause=true;
		}
	}
}
