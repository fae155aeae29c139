/*
 * Drives a scene step by step from flags in GameManager. Start pulses three hand hints and sets
 * two fish swaying and rising, the second two seconds behind the first. Update checks the flags
 * every frame, clears each one it finds set and starts a timed action: slide a tool button in,
 * return the inch-tape objects, or fade the wrinkles sprite. When the fade ends, the nextScene
 * button slides in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cuttingClothes : MonoBehaviour
{
    // Use this for initialization
    IEnumerator Start()
    {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BANNERLEFT);

        for (int a = 0; a < 3; a++)
        {
            iTween.ScaleTo(GameObject.Find("hand (" + a + ")"),
                     iTween.Hash("x", 1.1, "y", 1.1, "speed", 0.6f, "looptype", "loop", "easetype", "linear"));
        }
        iTween.RotateTo(GameObject.Find("fish1"), iTween.Hash("z",
               21, "easetype", "linear", "looptype", "pingpong", "time", 1.0f));
        iTween.RotateTo(GameObject.Find("fish2"), iTween.Hash("z", 21, "easetype",
                    "linear", "looptype", "pingpong", "time", 1.0f));

        iTween.MoveTo(GameObject.Find("fish1"), iTween.Hash("y", 4.0f, "easetype", "linear", "time", 6.0f, "looptype", "loop"));
        // The delay offsets the second fish's loop from the first so the two do not move in step.
        yield return new WaitForSeconds(2.0f);
        iTween.MoveTo(GameObject.Find("fish2"), iTween.Hash("y", 4.0f, "easetype", "linear", "time", 6.0f, "looptype", "loop"));

    }

    /// <summary>
    /// Enables the sprite of each "line"-tagged object this collider touches, so those objects
    /// appear as it passes over them.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.transform.tag == "line")
        {
            col.gameObject.GetComponent<SpriteRenderer>().enabled = true;

        }
    }
    // Update is called once per frame
    void Update()
    {
        // Each flag is cleared in the same frame it is seen, so its coroutine or Invoke starts
        // once each time the flag is set.
        if(GameManager.Instance.Marker)
        {
            StartCoroutine(MoveBtn("Markerbtn",6));
            GameManager.Instance.Marker = false;
        }

        if (GameManager.Instance.Inchtap)
        {
            StartCoroutine(MoveBtn("Inchitapbtn", 4));
            GameManager.Instance.Inchtap = false;

        }

        if(GameManager.Instance.Sissor)
        {
            StartCoroutine(MoveBtn("Sissorbtn", 8));
            GameManager.Instance.Sissor = false;

        }

        if(GameManager.Instance.moveinchitap)
        {
            GameManager.Instance.moveinchitap = false;
            // MoveInchitapBack is looked up by name and runs six seconds later.
            Invoke("MoveInchitapBack", 6);

        }

        if(GameManager.Instance.iron)
        {
            GameManager.Instance.iron = false;
            StartCoroutine(MoveBtn("ironBtn", 6));
        }

        if (GameManager.Instance.wrinkles)
        {
            // Alpha drops 0.00064 per frame, not per second, so from full alpha the fade to 0.05
            // takes about 1484 frames, near 25 seconds at 60 fps; RGB is reset to white on each
            // step.
            GameObject.Find("wrinkles").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("wrinkles").GetComponent<SpriteRenderer>().color.a - 0.00064f);
            if (GameObject.Find("wrinkles").GetComponent<SpriteRenderer>().color.a <= 0.05f)
            {

                // Snapping to 0 and clearing the flag end the fade, so ShowNextButton runs only
                // once.
                GameObject.Find("wrinkles").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
                GameManager.Instance.wrinkles = false;
              

                ShowNextButton();
            }


        }


    }

    /// <summary>
    /// Waits, slides the named button to x 3.25, then half a second later shows the "hand (0)"
    /// hint.
    /// </summary>
    public IEnumerator MoveBtn(string btn, float wait)
    {

        yield return new WaitForSeconds(wait);
        iTween.MoveTo(GameObject.Find(btn), iTween.Hash("x", 3.25, "speed", 1f, "easetype", iTween.EaseType.easeOutBack));
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("hand (0)").GetComponent<SpriteRenderer>().enabled = true;

    }


   void MoveInchitapBack()
    {
        // Rol is moved under Main and both Animators are turned off before the iTween moves below
        // take over these objects.
        GameObject.Find("Rol").transform.parent = GameObject.Find("Main").transform;
        GameObject.Find("inchtapback").GetComponent<Animator>().enabled = false;
        GameObject.Find("clothRoll").GetComponent<Animator>().enabled = false;

        iTween.MoveTo(GameObject.Find("Rol"), iTween.Hash("x", -3.69, "y", 0.05, "time", 3f, "easetype", "linear"));
        iTween.MoveTo(GameObject.Find("inchtapback"), iTween.Hash("x", -5.4, "time", 3f, "easetype", "linear"));
        GameObject.Find("wrinkles").GetComponent<SpriteRenderer>().enabled = true;
        // With MoveBtn's one-second wait, showerBtn starts sliding in three seconds after this
        // method runs.
        Invoke("ShowerBtn", 2);

    }

    void ShowerBtn()
    {
        StartCoroutine(MoveBtn("showerBtn", 1.0f));
    }

    void ShowNextButton()
    {
        iTween.MoveTo(GameObject.Find("nextScene"), iTween.Hash("x", 3f, "speed", 1f, "easetype", iTween.EaseType.easeOutBack));
    }



}
