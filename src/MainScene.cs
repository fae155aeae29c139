/*
 * Runs the title screen. On start it sets the camera aspect, shows a top banner ad, starts iTween
 * loops on named scene objects and starts an endless blink coroutine. The two button handlers play
 * the shared click sound and open store pages. Every object is looked up by name with
 * GameObject.Find, so the code depends on those exact scene names.
 */
using System.Collections;
using UnityEngine;

public class MainScene : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Forces a 3:2 width-to-height ratio whatever the device screen is, the same value the
        // select and intro scenes set.
        Camera.main.aspect = 1.5f;

        TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.banner_Top);

        iTween.RotateTo(GameObject.Find("plantss"), iTween.Hash("z", -3, "easetype", "linear", "time", 2f, "looptype", "pingpong"));
        iTween.RotateTo(GameObject.Find("plantss (1)"), iTween.Hash("z", -3, "easetype", "linear", "time", 2f, "looptype", "pingpong"));
        iTween.ScaleTo(GameObject.Find("MoreGames"), iTween.Hash("x", 1.2, "y", 1.2, "easetype", "linear", "speed", 1f, "looptype", "PingPong"));
        iTween.ScaleTo(GameObject.Find("RateUs"), iTween.Hash("x", 1.2, "y", 1.2, "easetype", "linear", "speed", 1f, "looptype", "PingPong"));
        // No looptype is given, so the play button spins one full turn clockwise and then stops.
        iTween.RotateBy(GameObject.Find("PlayBtn"), iTween.Hash("z", -360, "speed", 50f, "easetype", "linear"));
        iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("z", 5, "easetype", "linear", "speed", 15f, "looptype", "pingpong"));
        iTween.RotateTo(GameObject.Find("tail"), iTween.Hash("z", 3, "easetype", "linear", "speed", 3f, "looptype", "pingpong"));
        iTween.RotateTo(GameObject.Find("hand2"), iTween.Hash("z", -75, "easetype", "linear", "speed", 10f, "looptype", "pingpong"));
        StartCoroutine("CloseEyes");
    }

    /// <summary>
    /// Blinks by toggling the closed-eye sprite: shown for 0.56 s, hidden for 2 s, shown for 0.5 s,
    /// then hidden for 1 s, so one cycle lasts 4.06 s.
    /// </summary>
    IEnumerator CloseEyes()
    {
        GameObject.Find("close-eye").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(.56f);
        GameObject.Find("close-eye").GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(2);
        GameObject.Find("close-eye").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(.5f);
        GameObject.Find("close-eye").GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(1);

        // Starting a new copy lets this one finish, so only one blink loop runs at a time; it goes
        // on until the object is disabled or destroyed.
        StartCoroutine(CloseEyes());

    }


    //when rate us button is pressed
    public void OnClickRateUs()
    {
        // The click sound comes from a scene object named "click", which must carry an
        // AudioSource.
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.sampleworks.tailorboutique");
    }


    public void OnClickMoreGames()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleWorks");
    }
}
