/*
 * Types mission text into UI Text fields one character at a time, playing a typing sound per
 * letter on the first field. Start picks the coroutines from the loaded scene's name:
 * Level_Selection types only Level_Manager.mytext, while Scene_1, Scene_2 and Scene_4 also type
 * Game_UI.mytext1 into editor1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class mission_Text_typing : MonoBehaviour
{

    public Text editor;
    public Text editor1;
    public AudioClip techno_type;
    AudioSource audiosource;
    public GameObject source_object;
    bool auto_text = false;
   
    void Start()
    {
        audiosource = source_object.GetComponent<AudioSource>();

       
        if (Application.loadedLevelName == "Level_Selection")
        {
            StartCoroutine("type_Text");
        }   
        if (Application.loadedLevelName == "Scene_1" || Application.loadedLevelName == "Scene_2" || Application.loadedLevelName == "Scene_4")
        {
            StartCoroutine("type_Text");
            StartCoroutine("type_Text1");
        }
    }

    IEnumerator type_Text()
    {
        foreach (char letter in Level_Manager.mytext.ToCharArray())
        {
            editor.text += letter;
            audiosource.PlayOneShot(techno_type);
            // 0.04 s per letter is 25 letters a second. WaitForSeconds uses scaled time, so typing
            // halts while timeScale is 0.
            yield return new WaitForSeconds(0.04f);
        }
    }
    IEnumerator type_Text1()
    {
        foreach (char letter1 in Game_UI.mytext1.ToCharArray())
        {
            editor1.text += letter1;
            yield return new WaitForSeconds(0.04f);
        }
    }
    public void type_my_Text()
    {
        StartCoroutine("type_Text");
    }
   
}
