/*
 * Sets up the level-select buttons from saved progress when the menu opens. Each saved key level_N
 * holding N marks button N as cleared with the skull sprite and moves the highlight animation to
 * the next button. The checks run in order, so the highest cleared level decides which animators
 * stay on.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player_Prefrences : MonoBehaviour {
	public Animator[] inner_img_btn;
	public Animator[] outer_img_btn;
	public Button[] levels_btn;
	public Image[] inner_image;
	public Sprite skull;
	public Sprite inner_img;
	void Start()
	{
		Time.timeScale = 1;
		// Example: level_1 = 1 and level_2 = 2 leave animators 0 and 1 off and 2 on, since the
		// second block switches off what the first enabled.
		if (PlayerPrefs.GetInt ("level_1")==1) {
			levels_btn [0].image.sprite = skull;
			inner_image[0].sprite = inner_img;
			inner_img_btn [0].enabled = false;
			outer_img_btn [0].enabled = false;
			inner_img_btn [1].enabled = true;
			outer_img_btn [1].enabled = true;
		}
		if (PlayerPrefs.GetInt ("level_2")==2) {
			levels_btn [1].image.sprite = skull;
			inner_image[1].sprite = inner_img;
			inner_img_btn [0].enabled = false;
			outer_img_btn [0].enabled = false;
			inner_img_btn [1].enabled = false;
			outer_img_btn [1].enabled = false;
			inner_img_btn [2].enabled = true;
			outer_img_btn [2].enabled = true;
		}
		if (PlayerPrefs.GetInt ("level_3")==3) {
			levels_btn [2].image.sprite = skull;
			inner_image[2].sprite = inner_img;
			inner_img_btn [0].enabled = false;
			outer_img_btn [0].enabled = false;
			inner_img_btn [1].enabled = false;
			outer_img_btn [1].enabled = false;
			inner_img_btn [2].enabled = false;
			outer_img_btn [2].enabled = false;
			inner_img_btn [3].enabled = true;
			outer_img_btn [3].enabled = true;
		}
		// A cleared level 4 needs five animators in each array, as index 4 is enabled.
		if (PlayerPrefs.GetInt ("level_4")==4) {
			levels_btn [3].image.sprite = skull;
			inner_image[3].sprite = inner_img;
			inner_img_btn [0].enabled = false;
			outer_img_btn [0].enabled = false;
			inner_img_btn [1].enabled = false;
			outer_img_btn [1].enabled = false;
			inner_img_btn [2].enabled = false;
			outer_img_btn [2].enabled = false;
			inner_img_btn [3].enabled = false;
			outer_img_btn [3].enabled = false;
			inner_img_btn [4].enabled = true;
			outer_img_btn [4].enabled = true;
		}
	}
	void Update()
	{
	}
}
