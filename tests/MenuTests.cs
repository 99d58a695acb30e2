/*
 * Tests the menu scripts: the main menu's exit dialog and buttons, the level-selection briefing
 * with its typed mission text and voice, locked levels and the route without a gyroscope, leaving
 * the briefing, and the marks on finished levels. Menu builds a Level_Manager whose typing script
 * is wired but disabled and inactive. The button animators, the briefing dialog and the camera
 * start off, so each test can see the manager turn them on.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	/// <summary>The menu's Level_Manager, its voice source on itself, the mission text typing under the briefing dialog.</summary>
	static Level_Manager Menu(string scene)
	{
		Scene.Load(scene);
		var menu = Scene.Obj("Level_Manager").With<Level_Manager>();
		menu.gameObject.With<Animator>();
		menu.gameObject.With<AudioSource>();
		menu.source_object = menu.gameObject;
		var typing = Scene.Obj("Mission_text", active: false).With<mission_Text_typing>();
		typing.enabled = false;
		typing.source_object = menu.gameObject;
		typing.Wire();
		menu.auto_text = typing.gameObject;
		menu.Wire();
		foreach (var anim in menu.buttons_anim) anim.With<Animator>().enabled = false;
		menu.mission_dialog.SetActive(false);
		menu.camera.SetActive(false);
		return menu;
	}

	[Fact]
	public void Main_menu_Escape_toggles_the_exit_dialog_and_the_buttons_quit_load_levels_and_open_links()
	{
		var menu = Menu("Main_Menu_Scene");
		menu.exit_dia.SetActive(false);
		Host.Step();

		// The first Escape shows the exit dialog, hides the buttons and sets timeScale to 0, and a
		// second press undoes it. Exit_No also closes the dialog and restores time.
		Host.PressKey(KeyCode.Escape);
		Host.Step();
		Assert.True(menu.exit_dia.activeSelf);
		Assert.False(menu.All_buttons.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Host.PressKey(KeyCode.Escape);
		Host.Step();
		Assert.False(menu.exit_dia.activeSelf);
		Assert.True(menu.All_buttons.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Host.PressKey(KeyCode.Escape);
		Host.Step();
		menu.Exit_No();
		Assert.False(menu.exit_dia.activeSelf);
		Assert.Equal(1, Time.timeScale);
		// Exit_yes is seen only through the quit flag, and the two links only as OpenURL lines in
		// the log.
		menu.Exit_yes();
		Assert.True(Host.QuitCalled);
		menu.Share_link();
		menu.More_link();
		Assert.Equal(2, Host.Log.FindAll(l => l.StartsWith("OpenURL https://play.google.com/store/apps/")).Count);

		// Level_1 to Level_5 are called by name through reflection. Each must load the build index
		// of its number, Scene_1 to Scene_5.
		for (int level = 1; level <= 5; level++)
		{
			typeof(Level_Manager).GetMethod("Level_" + level).Invoke(menu, null);
			Host.Step();
			Assert.Equal(level, Application.loadedLevel);
		}
		menu.Level_selection();
		Host.Step();
		Assert.Equal("Level_Selection", Application.loadedLevelName);
	}

	[Fact]
	public void Choosing_a_level_fills_the_briefing_types_the_mission_plays_the_voice_and_Start_loads_it()
	{
		var menu = Menu("Level_Selection");
		// With a gyroscope and level_1 saved, level 2 should show the next button and no lock.
		Host.SupportsGyroscope = true;
		PlayerPrefs.SetInt("level_1", 1);
		var typing = menu.auto_text.GetComponent<mission_Text_typing>();
		Host.Step();

		// The hint, difficulty and reward texts fill at once. The dialog, the voice clip
		// brief_sound[1] and the typing follow after about 5 units.
		menu.goto_default_then_level_2();
		Assert.Equal("Select the better spot with better visibility at enemies.", menu.hint_txt.text);
		Assert.Equal("Medium", menu.diff_txt.text);
		Assert.Equal("$ 3500", menu.Reward_txt.text);
		Host.Run(0.1f);
		Assert.False(menu.Main_Cam.activeSelf || menu.level_Buttons[0].activeSelf);
		Assert.True(menu.next_btn.activeSelf);
		Assert.False(menu.lock_btn.activeSelf);
		Host.Run(5);
		Assert.True(menu.mission_dialog.activeSelf);
		Assert.Contains(menu.brief_sound[1], menu.GetComponent<AudioSource>().played);
		// Partway through, the typed text is a prefix of the static mytext at least ten characters
		// short. Four units later it is the whole string.
		Assert.InRange(typing.editor.text.Length, 1, Level_Manager.mytext.Length - 10);
		Assert.StartsWith(typing.editor.text, Level_Manager.mytext);
		Host.Run(4);
		Assert.Equal(Level_Manager.mytext, typing.editor.text);

		// Start waits: at 4.9 the scene is still Level_Selection, and by 5.1 index 2 has loaded.
		menu.goto_selected_level();
		Host.Run(4.9f);
		Assert.Equal("Level_Selection", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void Start_is_held_for_a_locked_level_and_goes_to_the_VR_splash_without_a_gyroscope()
	{
		var menu = Menu("Level_Selection");
		PlayerPrefs.SetInt("level_1", 1);
		Host.Step();

		// With only level_1 saved, level 3 shows the lock. Without a gyroscope, Start leads to
		// index 7, VR_Splash_Scene.
		menu.goto_default_then_level_3();
		Host.Run(0.1f);
		Assert.False(menu.next_btn.activeSelf);
		Assert.True(menu.lock_btn.activeSelf);

		menu.goto_selected_level();
		Host.Run(5.1f);
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void Escape_from_the_briefing_goes_back_to_the_map_and_pointers_switch_the_button_animations()
	{
		var menu = Menu("Level_Selection");
		Host.Step();
		menu.goto_default_then_level_1();
		Host.Run(5);
		Assert.True(menu.mission_dialog.activeSelf && menu.enemy[0].activeSelf);

		// Escape in the briefing sets the animator's level_id to 6 and closes the dialog. About
		// 3.3 units later the main camera and level_Buttons[7] come back.
		Host.PressKey(KeyCode.Escape);
		Host.Run(0.1f);
		Assert.Equal(6, menu.GetComponent<Animator>().integers["level_id"]);
		Assert.False(menu.mission_dialog.activeSelf);
		Assert.False(menu.Main_Cam.activeSelf);
		Host.Run(3.2f);
		Assert.True(menu.Main_Cam.activeSelf && menu.level_Buttons[7].activeSelf);
		Assert.False(menu.enemy[0].activeSelf || menu.audio.activeSelf);
		Assert.Equal("Level_Selection", Application.loadedLevelName);

		// PointerEnter and PointerExit get null event data and switch the second button's animator
		// on and off.
		menu.PointerEnter(null);
		Assert.True(menu.buttons_anim[1].GetComponent<Animator>().enabled);
		menu.PointerExit(null);
		Assert.False(menu.buttons_anim[1].GetComponent<Animator>().enabled);
	}

	[Fact]
	public void Each_finished_level_gets_the_skull_and_the_highlight_moves_to_the_next()
	{
		Scene.Load("Level_Selection");
		// timeScale starts at 0 so the test can see Player_Prefrences set it back to 1.
		Time.timeScale = 0;
		PlayerPrefs.SetInt("level_1", 1);
		PlayerPrefs.SetInt("level_2", 2);
		var marks = Scene.Obj("Marks").With<Player_Prefrences>().Wire();
		foreach (var button in marks.levels_btn) button.gameObject.With<Image>();
		// Buttons 1 to 9 start with both highlight images off. Levels 1 and 2, saved as finished,
		// get the skull, and the highlight is expected on index 2 only.
		for (int i = 1; i < 10; i++) marks.inner_img_btn[i].enabled = marks.outer_img_btn[i].enabled = false;

		Host.Step();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(new[] { marks.skull, marks.skull, null }, new[] { marks.levels_btn[0].image.sprite, marks.levels_btn[1].image.sprite, marks.levels_btn[2].image.sprite });
		Assert.Same(marks.inner_img, marks.inner_image[1].sprite);
		Assert.False(marks.inner_img_btn[0].enabled || marks.inner_img_btn[1].enabled || marks.outer_img_btn[1].enabled);
		Assert.True(marks.inner_img_btn[2].enabled && marks.outer_img_btn[2].enabled);
		Assert.False(marks.inner_img_btn[3].enabled);
	}
}
