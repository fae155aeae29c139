/*
 * Runs the level select screen. On start it sets the aspect, draws a random shape number, unlocks
 * the buttons whose PlayerPrefs keys hold the expected values and hides the banner ad.
 * Button_Levels passes the chosen level and shape on and opens the loading scene with scene number
 * 2. The keys it reads are written by NextSceneScript.OnClickDecorationNextBtn when a level ends.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class levels : MonoBehaviour
{
    /// <summary>
    /// Drawn once in Start, so every level picked during the same visit to this screen gets the
    /// same shape.
    /// </summary>
    private int rand;
    private int lvl;
    /// <summary>
    /// Indexed by key number: btn[N] unlocks when "levelN" holds N+1, so the array needs at least
    /// 31 entries. btn[0] is never changed here and keeps its Inspector state.
    /// </summary>
    public Button[] btn;
    // Use this for initialization
    void Start()
    {
		// Written on every visit, which makes the level1 check below always pass and always
		// unlocks btn[1].
		PlayerPrefs.SetInt("level1", 2);
        Camera.main.aspect = 1.5f;
        // The int overload excludes its upper bound, so rand is between 1 and 10.
        rand = UnityEngine.Random.Range(1, 11);
        if (PlayerPrefs.GetInt("level1") == 2)
        {

            btn[1].interactable = true;
            if (PlayerPrefs.GetInt("level2") == 3)
            {
                btn[2].interactable = true;
            }
            if (PlayerPrefs.GetInt("level3") == 4)
            {
                btn[3].interactable = true;
            }
            if (PlayerPrefs.GetInt("level4") == 5)
            {
                btn[4].interactable = true;
            }
            if (PlayerPrefs.GetInt("level5") == 6)
            {
                btn[5].interactable = true;
            }
            if (PlayerPrefs.GetInt("level6") == 7)
            {
                btn[6].interactable = true;
            }
            if (PlayerPrefs.GetInt("level7") == 8)
            {
                btn[7].interactable = true;
            }
            if (PlayerPrefs.GetInt("level8") == 9)
            {
                btn[8].interactable = true;
            }
            if (PlayerPrefs.GetInt("level9") == 10)
            {
                btn[9].interactable = true;
            }
            if (PlayerPrefs.GetInt("level10") == 11)
            {
                btn[10].interactable = true;
            }
            if (PlayerPrefs.GetInt("level11") == 12)
            {
                btn[11].interactable = true;
            }
            if (PlayerPrefs.GetInt("level12") == 13)
            {
                btn[12].interactable = true;
            }
            if (PlayerPrefs.GetInt("level13") == 14)
            {
                btn[13].interactable = true;
            }
            if (PlayerPrefs.GetInt("level14") == 15)
            {
                btn[14].interactable = true;
            }
            if (PlayerPrefs.GetInt("level15") == 16)
            {
                btn[15].interactable = true;
            }
            if (PlayerPrefs.GetInt("level16") == 17)
            {
                btn[16].interactable = true;
            }
            if (PlayerPrefs.GetInt("level17") == 18)
            {
                btn[17].interactable = true;
            }
            if (PlayerPrefs.GetInt("level18") == 19)
            {
                btn[18].interactable = true;
            }
            if (PlayerPrefs.GetInt("level19") == 20)
            {
                btn[19].interactable = true;
            }
            if (PlayerPrefs.GetInt("level20") == 21)
            {
                btn[20].interactable = true;
            }
            if (PlayerPrefs.GetInt("level21") == 22)
            {
                btn[21].interactable = true;
            }
            if (PlayerPrefs.GetInt("level22") == 23)
            {
                btn[22].interactable = true;
            }
            if (PlayerPrefs.GetInt("level23") == 24)
            {
                btn[23].interactable = true;
            }
            if (PlayerPrefs.GetInt("level24") == 25)
            {
                btn[24].interactable = true;
            }
            if (PlayerPrefs.GetInt("level25") == 26)
            {
                btn[25].interactable = true;
            }
            if (PlayerPrefs.GetInt("level26") == 27)
            {
                btn[26].interactable = true;
            }
            if (PlayerPrefs.GetInt("level27") == 28)
            {
                btn[27].interactable = true;
            }
            if (PlayerPrefs.GetInt("level28") == 29)
            {
                btn[28].interactable = true;
            }
            if (PlayerPrefs.GetInt("level29") == 30)
            {
                btn[29].interactable = true;
            }
            // level30 is compared with 30, not 31, which matches the value stored when level 30
            // ends.
            if (PlayerPrefs.GetInt("level30") == 30)
            {
                btn[30].interactable = true;
            }
        }

        // Hides the banner that the title and intro scenes show at the top.
        TeldetixAli.HideAddBanner();
    }



    public void Button_Levels(int level)
    {
        // GameManager.Instance must already exist here; the shape drawn in Start is handed over to
        // it.
        GameManager.Instance.shape = rand;
        // Saves the chosen level under "levels", which the decoration handler reads to decide
        // which unlock key to write.
        PlayerPrefs.SetInt("levels", level);
        Debug.Log(level);
        // Loads at once, without the one-second delay the next buttons use.
        LoadingScene.SceneNumber = 2;
        SceneManager.LoadScene("LoadingScene");
    }

}
