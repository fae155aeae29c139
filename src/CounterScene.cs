/*
 * Plays a short scripted sequence and then lets the player tint one sprite from a set of UI color
 * swatches. Start begins a chain of iTween animations in which each tween's OnComplete names the
 * next method: MoveCharacter, then SwapCard, then HandBack, then CardSprite. CardSprite activates
 * the dress entry picked by the shared GameManager shape index and slides the grid in. The button
 * handlers then recolor the sprite and raise Ok, and finally move the grid away and reveal
 * nextScene.
 */
using UnityEngine;
using UnityEngine.UI;
public class CounterScene : MonoBehaviour
{

    public GameObject [] dress;



	// Use this for initialization
	void Start () {
        Camera.main.aspect = 1.5f;

        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BANNERTOP);

        // Starts the callback chain; the plant sway below runs alongside it and does not stop,
        // since its looptype is pingpong.
        MoveCharacter();


        iTween.RotateTo(GameObject.Find("plantss"), iTween.Hash("z", -3, "easetype", "linear", "time", 2.0f, "looptype", "pingpong"));
        iTween.RotateTo(GameObject.Find("plantss (1)"), iTween.Hash("z", -3, "easetype", "linear", "time", 2.0f, "looptype", "pingpong"));


    }

    private void MoveCharacter()
    {
        // iTween calls OnComplete by method name on OnCompleteTarget, so renaming SwapCard,
        // HandBack or CardSprite quietly breaks the sequence.
        iTween.MoveTo(GameObject.Find("character2"), iTween.Hash("x", -0.74, "time", 4f, "easetype", "linear", "OnComplete", "SwapCard", "OnCompleteTarget", gameObject));

    }

    void SwapCard()
    {
        GameObject.Find("card").GetComponent<SpriteRenderer>().enabled = true;
        iTween.ScaleTo(GameObject.Find("arm"), iTween.Hash("x", 1.2, "y", 1.2, "easetype", "linear", "time", 2.0f, "OnComplete", "HandBack", "OnCompleteTarget", gameObject));
    }

    void HandBack()
    {
        GameObject.Find("selection-4").GetComponent<AudioSource>().Play();
        // Scaling arm back to 1 after the 1.2 scale in SwapCard gives a two-second out-and-back
        // motion before CardSprite runs.
        iTween.ScaleTo(GameObject.Find("arm"), iTween.Hash("x", 1, "y", 1, "easetype", "linear", "time", 2.0f, "OnComplete", "CardSprite", "OnCompleteTarget", gameObject));
    }

    void CardSprite()
    {
        GameObject.Find("card").GetComponent<SpriteRenderer>().enabled = false;
        // dress must hold at least shape + 1 entries; with the default shape of 2 that means an
        // entry at index 2.
        dress[GameManager.Instance.shape].SetActive(true);

        iTween.MoveTo(GameObject.Find("grid"), iTween.Hash("x", 4.14, "y", -0.24, "speed", 1f, "easetype", "linear"));

    }
	
    public void onClickColorBtn(int clr)
    {
        GameObject.Find("Wow").GetComponent<AudioSource>().Play();
        GameObject.Find("click").GetComponent<AudioSource>().Play();

        // clr builds the swatch name, so clr 3 reads the Image color of "color (3)" and copies it
        // onto the sprite of the object named "1".
        GameObject.Find("1").GetComponent<SpriteRenderer>().color = GameObject.Find("color (" + clr + ")").GetComponent<Image>().color;
        iTween.MoveTo(GameObject.Find("Ok"), iTween.Hash("x", 1.24, "y", -2.51, "easetype", "linear", "speed", 2f));

    }
    public void OnClickOkBtn()
    {
        GameObject.Find("Well Done").GetComponent<AudioSource>().Play();
        GameObject.Find("click").GetComponent<AudioSource>().Play();

        // Sends the grid off to x 7.36 while Ok drops to y -4.251 and nextScene slides in and
        // grows to 1.2.
        iTween.MoveTo(GameObject.Find("grid"), iTween.Hash("x", 7.36, "y", -0.24, "speed", 1f, "easetype", "linear"));
        iTween.MoveTo(GameObject.Find("Ok"), iTween.Hash("x", 1.24, "y", -4.251, "easetype", "linear", "speed", 2f));
        iTween.MoveTo(GameObject.Find("nextScene"), iTween.Hash("x", 3.36, "y", -2.54, "easetype", "linear", "speed", 2f));
        iTween.ScaleTo(GameObject.Find("nextScene"), iTween.Hash("x", 1.2, "y", 1.2, "speed", 1f, "easetype", "linear"));
    }
}
