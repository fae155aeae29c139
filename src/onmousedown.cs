/*
 * Reacts to clicks on whichever object carries it, choosing what to do by that object's name. Tool
 * buttons slide a tool into place and then move themselves off to x 5.82. Tapping a placed tool
 * starts its Animator and sound and updates the hand hint sprites, and many taps also set a flag
 * on the shared GameManager instance. Unity sends OnMouseDown and OnMouseUp only to objects with a
 * collider, so disabling a collider here is what blocks a second tap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Timers;

public class onmousedown : MonoBehaviour
{
    public void OnMouseDown()
    {

        // Every click on any object with this script plays the click sound before the name checks.
        GameObject.Find("click").GetComponent<AudioSource>().Play();

        // Names are compared exactly and are case-sensitive, so "Shower" and "showerBtn" are
        // separate branches.
        if (gameObject.transform.name == "outer-grid")
        {
            // Spins the grid clockwise at a constant speed until OnMouseUp stops the tween.
            iTween.RotateBy(gameObject, iTween.Hash("z", -360, "speed", 50, "easetype", iTween.EaseType.linear));

        }


        if (gameObject.transform.name == "Rol")
        {
            // Turning off its own collider stops further OnMouseDown calls, so the roll can be
            // started only once.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("clothRoll").GetComponent<Animator>().enabled = true;
            GameManager.Instance.Inchtap = true;
            GameObject.Find("hand (0)").GetComponent<SpriteRenderer>().enabled = false;
        }


        if (gameObject.transform.name == ("inchtapback"))
        {
            GameObject.Find("inchtapback").GetComponent<Animator>().enabled = true;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().flipX = true;
            GameObject.Find("inchi tap").GetComponent<AudioSource>().Play();
            // StopSound cuts the tape sound after 4 seconds; each branch that plays a sound pairs
            // it with a delayed stop like this.
            StartCoroutine(StopSound("inchi tap", 4));


        }

        if (gameObject.transform.name == ("marker"))
        {
            GameObject.Find("marker").GetComponent<Animator>().enabled = true;
            // The marker is clicked through a 2D polygon collider, and the collider it enables
            // next is a 3D box.
            gameObject.GetComponent<PolygonCollider2D>().enabled = false;
            GameObject.Find("MarkerCollider").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("chalk").GetComponent<AudioSource>().Play();
            GameManager.Instance.Sissor = true;
            StartCoroutine(StopSound("chalk", 5));
        }

        if (gameObject.transform.name == ("sissorCollider"))
        {
            GameObject.Find("sissor").GetComponent<Animator>().enabled = true;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            // Raising "s2" to sorting order 3 draws it above sprites with a lower order in the
            // same layer.
            GameObject.Find("s2").GetComponent<SpriteRenderer>().sortingOrder = 3;
            GameObject.Find("sissorCollider").GetComponent<Animator>().enabled = true;
            GameObject.Find("hand (2)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("sissorsound").GetComponent<AudioSource>().Play();
            StartCoroutine(StopSound("sissorsound", 5));
            GameManager.Instance.moveinchitap = true;
        }

        // No collider is disabled in this branch. Each further tap plays the shower sound again
        // and schedules one more 7-second stop, and the earliest pending stop also cuts the newest
        // playback.
        if (gameObject.transform.name == ("Shower"))
        {


            GameObject.Find("hand (3)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("showerHandle").GetComponent<Animator>().enabled = true;
            GameObject.Find("showerParticle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Shower").GetComponent<Animator>().enabled = true;
            GameObject.Find("hand (3)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("showerSound").GetComponent<AudioSource>().Play();
            StartCoroutine(StopSound("showerSound", 7));
            GameManager.Instance.iron = true;

        }

        if (gameObject.transform.name == ("ironbutton"))
        {
            GameObject.Find("hand (4)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("iron").GetComponent<Animator>().enabled = true;
            GameObject.Find("ironSound").GetComponent<AudioSource>().Play();
            StartCoroutine(StopSound("ironSound", 13));
            GameManager.Instance.wrinkles = true;
        }
        //btns

        if (gameObject.transform.name == ("Markerbtn"))
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
            // A fixed time with easeOutBack makes the marker overshoot slightly before it settles
            // at its working spot.
            iTween.MoveTo(GameObject.Find("marker"),
                iTween.Hash("x", -1.61, "y", 1.95, "time", 3f,
                          "easetype", iTween.EaseType.easeOutBack));
            MoveBtnBack("Markerbtn");
            GameObject.Find("hand (0)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().enabled = true;

        }
        if (gameObject.transform.name == ("Inchitapbtn"))
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("inchtapback"),
            iTween.Hash("x", -2.61, "y", 1.92, "time", 3f,
                         "easetype", iTween.EaseType.easeOutBack));
            MoveBtnBack("Inchitapbtn");
            GameObject.Find("hand (0)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().enabled = true;
            // Placing the tape sets the Marker flag. Placing the marker sets no flag; tapping the
            // marker later sets Sissor.
            GameManager.Instance.Marker = true;
        }
        if (gameObject.transform.name == ("Sissorbtn"))
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("sissorCollider"), iTween.Hash("x", -0.42, "y", -0.76, "time", 3f, "easetype", iTween.EaseType.easeOutBack));
            GameObject.Find("hand (0)").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("hand (2)").GetComponent<SpriteRenderer>().enabled = true;
            MoveBtnBack("Sissorbtn");
        }

        if (gameObject.transform.name == ("showerBtn"))
        {
            MoveBtnBack("showerBtn");
            // This button and the iron button keep their colliders, so tapping them again starts
            // their move and scale tweens again.
            iTween.MoveTo(GameObject.Find("Shower"), iTween.Hash("x", 1.34, "y", -1.4, "speed", 2f, "easetype", "linear"));
            iTween.ScaleTo(GameObject.Find("hand (3)"), iTween.Hash("x", 1.2, "y", 1.2, "speed", 1f, "easetype", "linear", "looptype", "pingpong"));
            GameObject.Find("hand (0)").GetComponent<SpriteRenderer>().enabled = false;
        }

        if (gameObject.transform.name == ("ironBtn"))
        {
            MoveBtnBack("ironBtn");
            // Moves at speed 2 rather than in a fixed time, so the trip lasts longer the farther
            // the iron starts from its target.
            iTween.MoveTo(GameObject.Find("iron"), iTween.Hash("x", 5.31, "y", -5.4, "speed", 2f, "easetype", "linear"));
            GameObject.Find("hand (0)").GetComponent<SpriteRenderer>().enabled = false;
            iTween.ScaleTo(GameObject.Find("hand (4)"), iTween.Hash("x", 1.1, "y", 1.1, "speed", 1f, "easetype", "linear", "looptype", "pingpong"));
        }

    }

    void MoveBtnBack(string BtnName)
    {
        // Only x is given, so the button slides sideways and keeps its y and z.
        iTween.MoveTo(GameObject.Find(BtnName), iTween.Hash("x", 5.82, "time", 2f, "easetype", "linear"));
    }

    /// <summary>
    /// Looks the object up again after the wait, so it must still exist under that name when the
    /// delay ends.
    /// </summary>
    IEnumerator StopSound(string soundName, float wait)
    {
        yield return new WaitForSeconds(wait);

        GameObject.Find(soundName).GetComponent<AudioSource>().Stop();
       

    }

    public void OnMouseUp()
    {
        

        if (gameObject.transform.name == "outer-grid")
        {
            // Stops the spin started on press; Unity sends OnMouseUp to the pressed object even
            // when the button is released off it.
            iTween.Stop(gameObject);
        }
    }
}
