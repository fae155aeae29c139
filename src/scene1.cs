/*
 * Plays an intro from a coroutine Start: the body walks in and the plants sway. Ten seconds later
 * the body walks off to the right, and when that move finishes the next button slides into view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class scene1 : MonoBehaviour
{
    // Use this for initialization
    IEnumerator Start()
    {
        Camera.main.aspect = 1.5f;
        TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.banner_Top);

        iTween.MoveTo(GameObject.Find("body"), iTween.Hash("x", 0.24, "y", -0.08, "easetype", "linear", "speed", 0.8f));

        iTween.RotateTo(GameObject.Find("plant2"), iTween.Hash("z", -3, "easetype", "linear", "time", 4f, "looptype", "pingpong"));
        iTween.RotateTo(GameObject.Find("plantss"), iTween.Hash("z", -3, "easetype", "linear", "time", 2f, "looptype", "pingpong"));
        iTween.RotateTo(GameObject.Find("plantss (1)"), iTween.Hash("z", -3, "easetype", "linear", "time", 2f, "looptype", "pingpong"));


        // The 2 s and 8 s waits make a 10 s pause counted from the start of the scene, not from
        // the end of the walk-in.
        yield return new WaitForSeconds(2.0f);

        //bodyToExit
        yield return new WaitForSeconds(8);
        // iTween calls ShowNextButton by name on this object when the exit move finishes, so that
        // method must keep its name.
        iTween.MoveTo(GameObject.Find("body"),
                iTween.Hash("x", 8.24, "y", -0.08, "easetype", "linear", "speed", 0.8f, "OnComplete", "ShowNextButton", "OnCompleteTarget", this.gameObject));

    }

    void ShowNextButton()
    {
        // easeOutBack makes the button overshoot x 3 slightly before it settles.
        iTween.MoveTo(GameObject.Find("nextScene"),
                    iTween.Hash("x", 3f, "speed", 1f, "easetype", iTween.EaseType.easeOutBack));
    }
    // Update is called once per frame
    void Update()
    {

    }
}
