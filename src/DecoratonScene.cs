/*
 * Lets the player add items to a figure in five stages, each stage shown as a sliding panel. Start
 * restores the tail, middle and shape colors and textures stored in GameManager and pulses the
 * five stage markers "1 (1)" to "1 (5)". OnClickBtn opens a panel and records its number in
 * GameManager.openGrid. The item handlers swap sprites or toggle hair and tail objects and raise
 * okBtn. MoveOkDown then closes the recorded panel and unlocks the next stage's button and marker,
 * until stage 5 brings in nextScene instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class DecoratonScene : MonoBehaviour
{
    public GameObject[] hair;
    public GameObject[] tail;
    public GameObject[] Grid;
    public GameObject[] dress;

    void Start()
    {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BANNERRIGHT);
        
        for (int a = 1; a <= 5; a++)
        {
            iTween.ScaleTo(GameObject.Find("1 (" + a + ")"),
                    iTween.Hash("x", 1.1, "y", 1.1, "easetype", "linear", "speed", 0.6f, "looptype", "PingPong"));
        }
        GameObject.Find("tail_cr").GetComponent<SpriteRenderer>().color = GameManager.Instance.tailclr;
        // Texture indices become part of the object name, so the default tailTexture of 1 enables
        // "tail_texture (1)".
        GameObject.Find("tail_texture (" + GameManager.Instance.tailTexture + ")").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("middle_cr").GetComponent<SpriteRenderer>().color = GameManager.Instance.middleClr;
        GameObject.Find("middle_texture (" + GameManager.Instance.middleTexture + ")").GetComponent<SpriteRenderer>().enabled = true;
        dress[GameManager.Instance.shape].SetActive(true);

        GameObject.Find("texture (" + GameManager.Instance.shapeTexture + ")").GetComponent<SpriteRenderer>().enabled = true;

        GameObject.Find("cloth1").GetComponent<SpriteRenderer>().color = GameManager.Instance.shapeclr;

    }

    /// <summary>
    /// grid must be 1 to 5: Grid is read at indices 1 to 5 and index 0 is never touched, so the
    /// array needs six slots.
    /// </summary>
    public void OnClickBtn(int grid)
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        for (int a = 1; a <= 5; a++)
        {
            Grid[a].SetActive(false);
        }
        Grid[grid].SetActive(true);
        iTween.MoveTo(GameObject.Find("Grid (" + grid + ")"), iTween.Hash("x", -4f, "speed", 1f, "easetype", iTween.EaseType.easeOutElastic));

        // MoveOkDown reads this back to know which panel to close and which stage to unlock.
        GameManager.Instance.openGrid = grid;
        // The five branches each hide the pulsing marker whose number matches grid, so a stage's
        // hint disappears once that stage is opened.
        if (grid == 1)
        {
            GameObject.Find("1 (1)").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (grid == 2)
        {
            GameObject.Find("1 (2)").GetComponent<SpriteRenderer>().enabled = false;

        }
        if (grid == 3)
        {
            GameObject.Find("1 (3)").GetComponent<SpriteRenderer>().enabled = false;

        }
        if (grid == 4)
        {
            GameObject.Find("1 (4)").GetComponent<SpriteRenderer>().enabled = false;

        }
        if (grid == 5)
        {
            GameObject.Find("1 (5)").GetComponent<SpriteRenderer>().enabled = false;

        }

    }


    public void onclickNeckles(string nkl)
    {
        GameObject.Find("Wow").GetComponent<AudioSource>().Play();
        // nkl is both the name of the clicked UI object and the source of the Image sprite copied
        // to the renderer.
        GameObject.Find("necklesRenderer").GetComponent<SpriteRenderer>().sprite = GameObject.Find(nkl).GetComponent<Image>().sprite;
        iTween.MoveTo(GameObject.Find("okBtn"), iTween.Hash("y", -2.46, "speed", 1f, "easetype", iTween.EaseType.easeOutBack));
        // Some necklace sprites sit at other heights: "necklus (3)" or "necklus (6)" move the
        // renderer to y 0.274, "necklus (4)" or "necklus (8)" to 0.03, any other name to 0.18. The
        // 0.02 s time makes the move near instant.
        if (nkl == "necklus (3)" || nkl == "necklus (6)")
        {
            iTween.MoveTo(GameObject.Find("necklesRenderer"), iTween.Hash("y", 0.274, "time", 0.02f));
        }
        else if (nkl == "necklus (4)" || nkl == "necklus (8)")
        {
            iTween.MoveTo(GameObject.Find("necklesRenderer"), iTween.Hash("y", 0.03, "time", 0.02f));
        }
        else
        {
            iTween.MoveTo(GameObject.Find("necklesRenderer"), iTween.Hash("y", 0.18, "time", 0.02f));
        }
    }
    public void OnClickBresletsGrid(string br)
    {
        GameObject.Find("Wow").GetComponent<AudioSource>().Play();

        GameObject.Find("brasletRenderer").GetComponent<SpriteRenderer>().sprite = GameObject.Find(br).GetComponent<Image>().sprite;
        iTween.MoveTo(GameObject.Find("okBtn"), iTween.Hash("y", -2.46, "speed", 1f, "easetype", iTween.EaseType.easeOutBack));
    }

    public void onclickLenseGrid(string len)
    {
        GameObject.Find("Wow").GetComponent<AudioSource>().Play();

        // Unlike the necklace and bracelet handlers, the source sprite here is read from a
        // SpriteRenderer, so the clicked object must carry one rather than a UI Image.
        GameObject.Find("lenseRenderer").GetComponent<SpriteRenderer>().sprite = GameObject.Find(len).GetComponent<SpriteRenderer>().sprite;
        iTween.MoveTo(GameObject.Find("okBtn"), iTween.Hash("y", -2.46, "speed", 1f, "easetype", iTween.EaseType.easeOutBack));
    }


    public void OnClickHairGrid(int h)
    {
        GameObject.Find("Wow").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("okBtn"), iTween.Hash("y", -2.46, "speed", 1f, "easetype", iTween.EaseType.easeOutBack));


        // Activates hair[h] and deactivates every other index from 1 to 10; hair needs eleven
        // slots, and an h outside 1 to 10 leaves all of them inactive.
        for (int a = 1; a <= 10; a++)
        {
            if (a == h)
            {
                hair[h].SetActive(true);
            }
            else
            {
                hair[a].SetActive(false);
            }
        }

    }

    public void OnClickTailGrid(int t)
    {
        GameObject.Find("Wow").GetComponent<AudioSource>().Play();

        iTween.MoveTo(GameObject.Find("okBtn"), iTween.Hash("y", -2.46, "speed", 1f, "easetype", iTween.EaseType.easeOutBack));


        // Same selection rule as the hair loop, applied to tail, which likewise needs eleven
        // slots.
        for (int a = 1; a <= 10; a++)
        {
            if (a == t)
            {
                tail[t].SetActive(true);
            }
            else
            {
                tail[a].SetActive(false);
            }



        }
    }



    /// <summary>
    /// Bound to okBtn: slides it back down to y -4.54 and sends the open panel to x -6.
    /// </summary>
    public void MoveOkDown()
    {
        int grid = GameManager.Instance.openGrid;
        iTween.MoveTo(GameObject.Find("okBtn"), iTween.Hash("y", -4.54, "speed", 2f, "easetype", "linear"));
        iTween.MoveTo(GameObject.Find("Grid (" + grid + ")"), iTween.Hash("x", -6, "speed", 2f, "easetype", iTween.EaseType.easeInOutExpo));
        GameObject.Find("Well Done").GetComponent<AudioSource>().Play();

        // Each stage unlocks the next: grid 1 enables the "1 (2)" marker and bracletBtn, grid 2 "1
        // (3)" and lenseBtn, grid 3 "1 (4)" and HairBtn, grid 4 "1 (5)" and tailBtn.
        if (grid == 1)
        {
            GameObject.Find("1 (2)").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("bracletBtn").GetComponent<Button>().enabled = true;
        }
        if (grid == 2)
        {
            GameObject.Find("1 (3)").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("lenseBtn").GetComponent<Button>().enabled = true;


        }
        if (grid == 3)
        {
            GameObject.Find("1 (4)").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("HairBtn").GetComponent<Button>().enabled = true;

        }
        if (grid == 4)
        {
            GameObject.Find("1 (5)").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("tailBtn").GetComponent<Button>().enabled = true;

        }
        // Stage 5 has no stage after it, so it hides its own marker and brings nextScene up to y
        // -2.46 instead.
        if (grid == 5)
        {
            GameObject.Find("1 (5)").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("nextScene"), iTween.Hash( "y", -2.46, "easetype", "linear", "speed", 2f));

            print("this is last Grid ");
        }
        

    }


}
