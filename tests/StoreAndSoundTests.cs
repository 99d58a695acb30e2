/*
 * Tests the gun store and the sound manager on scenes built in code. Store saves the starting cash
 * under Total_points1, creates the tagged text, image and lock objects the store reads, and wires
 * it; Sound builds the manager and gives its button an Image. Saved keys are set before the first
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreAndSoundTests
{
	static GameObject[] locks;

	static Gun_Selection Store(int cash)
	{
		Scene.Load("Game_Store_Scene");
		PlayerPrefs.SetInt("Total_points1", cash);
		Scene.Obj("Cash", "cash").With<Text>();
		// Slot 0 stays empty so lockN sits at index N for guns 1 to 5.
		locks = new GameObject[6];
		for (int i = 1; i <= 5; i++) locks[i] = Scene.Obj("Lock" + i, "lock" + i);
		Scene.Obj("Price", "amount").With<Text>();
		Scene.Obj("Clip", "clip").With<Image>();
		Scene.Obj("Reload", "Rtime").With<Image>();
		Scene.Obj("Rate", "fire_rate").With<Image>();
		var store = Scene.Obj("Store").With<Gun_Selection>();
		store.gameObject.With<AudioSource>();
		return store.Wire();
	}

	static string Text(string tag) => GameObject.FindGameObjectWithTag(tag).GetComponent<Text>().text;

	[Fact]
	public void The_store_shows_a_gun_and_buys_it_from_the_saved_cash_then_goes_on_to_the_main_menu()
	{
		// Gun_3 saved before the first frame selects gun 3; second_gun then shows gun 1 at 27000,
		// and buying it from 30000 leaves 3000 and saves Gun_1 as 1.
		var store = Store(30000);
		PlayerPrefs.SetInt("Gun_3", 3);
		Host.Step();
		Assert.False(locks[3].activeSelf);
		Assert.True(locks[1].activeSelf);
		Assert.Equal(3, Gun_Selection.gun_num);
		Assert.True(store.All_guns[3].activeSelf);
		Assert.False(store.All_guns[0].activeSelf);
		Assert.Equal(0.8f, GameObject.FindGameObjectWithTag("clip").GetComponent<Image>().fillAmount);

		store.second_gun();
		Assert.Equal("$  27000", Text("amount"));
		Assert.Equal(0.6f, GameObject.FindGameObjectWithTag("clip").GetComponent<Image>().fillAmount);
		Assert.True(store.buy_btn.activeSelf);
		store.purchase_gun();
		Assert.Equal(3000, PlayerPrefs.GetInt("Total_points1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Gun_1"));
		Assert.False(locks[1].activeSelf || store.buy_btn.activeSelf);
		Assert.Equal("3000", Text("cash"));
		Assert.Equal("", Text("amount"));

		// The level change shows one frame after which_gun, as index 6.
		store.which_gun();
		Host.Step();
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void Without_enough_cash_the_purchase_leaves_cash_and_lock_and_an_owned_gun_needs_no_purchase()
	{
		var store = Store(48999);
		PlayerPrefs.SetInt("Gun_1", 1);
		Host.Step();
		Assert.Equal(1, Gun_Selection.gun_num);

		// third_gun maps to Gun_2, priced above 48999, so the purchase changes nothing; the owned
		// gun 1 then shows no buy button.
		store.third_gun();
		store.purchase_gun();
		Assert.Equal("not enough cash", store.cash_txt.text);
		Assert.Equal(48999, PlayerPrefs.GetInt("Total_points1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Gun_2"));
		Assert.True(locks[2].activeSelf);

		store.second_gun();
		Assert.False(store.buy_btn.activeSelf);
		Assert.Equal("", store.cash_txt.text);
	}

	static Game_Sound_manager Sound()
	{
		var sound = Scene.Obj("Sound").With<Game_Sound_manager>();
		sound.gameObject.With<AudioSource>();
		// Wire runs before the button's object is given its Image.
		sound.Wire();
		sound.Sound_btn_image.gameObject.With<Image>();
		return sound;
	}

	[Fact]
	public void The_sound_button_toggles_and_saves_the_setting_and_the_ambient_sound_plays_once()
	{
		Scene.Load("Main_Menu_Scene");
		var sound = Sound();
		var played = sound.GetComponent<AudioSource>().played;

		// The ambient sound is played within 30 frames and the voice is appended a second later,
		// neither repeated.
		Host.Step(30);
		Assert.Equal(new[] { sound.environment_sound }, played);
		Host.Run(1);
		Assert.Equal(new[] { sound.environment_sound, sound.desc_voice }, played);

		// Saved sound 1 means muted: the first press pauses audio with the first sprite, the
		// second reverses both.
		sound.manage_sound();
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(AudioListener.pause);
		Assert.Same(sound.myFirstImage, sound.Sound_btn_image.image.sprite);
		sound.manage_sound();
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.False(AudioListener.pause);
		Assert.Same(sound.mySecondImage, sound.Sound_btn_image.image.sprite);
	}

	[Fact]
	public void A_saved_sound_off_mutes_the_mission_at_start_and_after_a_pause()
	{
		var game = Scene.Mission("Scene_1");
		PlayerPrefs.SetInt("sound", 1);
		var listener = Scene.Obj("Camera", "Cams").With<AudioListener>();
		var sound = Sound();

		// With sound saved as 1 the Cams-tagged listener starts disabled, and pausing and resuming
		// with Escape restores time scale 1 but leaves it disabled.
		Host.Step();
		Assert.False(listener.enabled);
		Assert.True(AudioListener.pause);
		Assert.Same(sound.myFirstImage, sound.Sound_btn_image.image.sprite);
		Host.PressKey(KeyCode.Escape);
		Host.Step();
		Host.PressKey(KeyCode.Escape);
		Host.Step();
		Assert.Equal(1, Time.timeScale);
		Assert.False(listener.enabled);
	}
}
