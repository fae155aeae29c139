/*
 * Shows the cutting shape chosen in GameManager and animates the scene:
 * shape[GameManager.Instance.shape] is activated, two fish sway and rise in loops, the second
 * starting two seconds later, and the hand hint begins pulsing after that same delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class cuttingShapes : MonoBehaviour
{


    public GameObject[] shape;
    public GameObject tailshape;

    public GameObject middleshape;

    // Use this for initialization
    IEnumerator Start()
    {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BANNERLEFT);


        // shape needs at least three entries for the default index of 2.
        shape[GameManager.Instance.shape].SetActive(true);

        iTween.RotateTo(GameObject.Find("fish1"), iTween.Hash("z",
               21, "easetype", "linear", "looptype", "pingpong", "time", 1.0f));
        iTween.RotateTo(GameObject.Find("fish2"), iTween.Hash("z", 21, "easetype",
                    "linear", "looptype", "pingpong", "time", 1.0f));

        iTween.MoveTo(GameObject.Find("fish1"), iTween.Hash("y", 4.0f, "easetype", "linear", "time", 6.0f, "looptype", "loop"));
        yield return new WaitForSeconds(2.0f);
        iTween.MoveTo(GameObject.Find("fish2"), iTween.Hash("y", 4.0f, "easetype", "linear", "time", 6.0f, "looptype", "loop"));
        // Because it follows the yield, the hand only starts pulsing two seconds after the scene
        // opens.
        iTween.ScaleTo(GameObject.Find("hand"), iTween.Hash("x", 1.2, "y", 1.2, "easetype", "linear", "speed", 1f, "looptype", "loop"));



    }


    // Update is called once per frame
    void Update()
    {
    }
}
