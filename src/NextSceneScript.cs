/*
 * Handles next buttons. Each one plays the click sound, stores the target in the static
 * LoadingScene.SceneNumber and loads the scene named "LoadingScene" one second later. The
 * decoration-finish handler first saves level progress in PlayerPrefs and then does the same with
 * scene number 6.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NextSceneScript : MonoBehaviour
{
    /// <summary>
    /// sceneNumber comes from the button's OnClick setup; it is stored without any check, so any
    /// int passes through.
    /// </summary>
    public void OnClickNextButton(int sceneNumber)
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        LoadingScene.SceneNumber = sceneNumber;
        // Invoke finds loadScene by name after one second, which gives the click sound time to
        // play before the scene is replaced; renaming loadScene would stop the scene change.
        Invoke("loadScene", 1);
    }
    void loadScene()
    {
        // The target scene is carried by LoadingScene.SceneNumber; a static field keeps its value
        // across the scene load.
        SceneManager.LoadScene("LoadingScene");
    }

    /// <summary>
    /// End of a level. The level chosen on the select screen ("levels") decides which key is
    /// written. Levels 2 to 29 store N+1 under "levelN", and level 30 stores 30, matching the
    /// unlock checks in levels.Start. Level 1 has no branch here, since its key is set on the
    /// select screen.
    /// </summary>
    public void OnClickDecorationNextBtn()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Each test reads "levels" again, but the value never changes inside this method, so at
        // most one branch runs. A value outside 2 to 30, such as 0 when the key was never written,
        // writes nothing.
        if (PlayerPrefs.GetInt("levels") == 2)
        {
            PlayerPrefs.SetInt("level2", 3);
        }
        if (PlayerPrefs.GetInt("levels") == 3)
        {
            PlayerPrefs.SetInt("level3", 4);
        }
        if (PlayerPrefs.GetInt("levels") == 4)
        {
            PlayerPrefs.SetInt("level4", 5);
        }
        if (PlayerPrefs.GetInt("levels") == 5)
        {
            PlayerPrefs.SetInt("level5", 6);
        }
        if (PlayerPrefs.GetInt("levels") == 6)
        {
            print("level 7 is Opened");
            // Example: finishing level 6 stores 7 under "level6", the value levels.Start compares
            // before enabling btn[6].
            PlayerPrefs.SetInt("level6", 7);
        }
        if (PlayerPrefs.GetInt("levels") == 7)
        {
            PlayerPrefs.SetInt("level7", 8);
        }
        if (PlayerPrefs.GetInt("levels") == 8)
        {
            PlayerPrefs.SetInt("level8", 9);
        }
        if (PlayerPrefs.GetInt("levels") == 9)
        {
            PlayerPrefs.SetInt("level9", 10);
        }
        if (PlayerPrefs.GetInt("levels") == 10)
        {
            PlayerPrefs.SetInt("level10", 11);
        }
        if (PlayerPrefs.GetInt("levels") == 11)
        {

            PlayerPrefs.SetInt("level11", 12);
        }
        if (PlayerPrefs.GetInt("levels") == 12)
        {

            PlayerPrefs.SetInt("level12", 13);
        }
        if (PlayerPrefs.GetInt("levels") == 13)
        {
            PlayerPrefs.SetInt("level13", 14);
        }
        if (PlayerPrefs.GetInt("levels") == 14)
        {
            PlayerPrefs.SetInt("level14", 15);
        }
        if (PlayerPrefs.GetInt("levels") == 15)
        {
            PlayerPrefs.SetInt("level15", 16);

        }
        if (PlayerPrefs.GetInt("levels") == 16)
        {

            PlayerPrefs.SetInt("level16", 17);
        }
        if (PlayerPrefs.GetInt("levels") == 17)
        {

            PlayerPrefs.SetInt("level17", 18);
        }
        if (PlayerPrefs.GetInt("levels") == 18)
        {

            PlayerPrefs.SetInt("level18", 19);
        }
        if (PlayerPrefs.GetInt("levels") == 19)
        {

            PlayerPrefs.SetInt("level19", 20);
        }
        if (PlayerPrefs.GetInt("levels") == 20)
        {
            PlayerPrefs.SetInt("level20", 21);
        }
        if (PlayerPrefs.GetInt("levels") == 21)
        {
            PlayerPrefs.SetInt("level21", 22);
        }
        if (PlayerPrefs.GetInt("levels") == 22)
        {
            PlayerPrefs.SetInt("level22", 23);
        }
        if (PlayerPrefs.GetInt("levels") == 23)
        {
            PlayerPrefs.SetInt("level23", 24);
        }
        if (PlayerPrefs.GetInt("levels") == 24)
        {
            PlayerPrefs.SetInt("level24", 25);
        }
        if (PlayerPrefs.GetInt("levels") == 25)
        {
            PlayerPrefs.SetInt("level25", 26);
        }
        if (PlayerPrefs.GetInt("levels") == 26)
        {
            PlayerPrefs.SetInt("level26", 27);
        }
        if (PlayerPrefs.GetInt("levels") == 27)
        {
            PlayerPrefs.SetInt("level27", 28);
        }
        if (PlayerPrefs.GetInt("levels") == 28)
        {
            PlayerPrefs.SetInt("level28", 29);
        }
        if (PlayerPrefs.GetInt("levels") == 29)
        {
            PlayerPrefs.SetInt("level29", 30);
        }
        if (PlayerPrefs.GetInt("levels") == 30)
        {
            PlayerPrefs.SetInt("level30", 30);
        }



        Debug.Log("Jordan");
        // After a decoration step the target is always scene 6, whatever level was played, and the
        // same one-second delayed load follows.
        LoadingScene.SceneNumber = 6;
        Invoke("loadScene", 1);
    }
}
