/*
 * Sets the camera aspect, removes one named object, shows a banner, then after five seconds slides
 * "NextScene" in with a looping pulse.
 */
using UnityEngine;

public class Dance : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		Destroy(GameObject.Find ("b.g56"));
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomRight); 

		// Invoke looks the method up by its name string, so renaming ShowNextSceneButton breaks
		// this call.
		Invoke ("ShowNextSceneButton", 5f);

	}
	
	// Update is called once per frame
	void Update () {

	}

	void ShowNextSceneButton(){

		iTween.MoveTo (GameObject.Find ("NextScene"), iTween.Hash ("y", 1.9, "easetype", iTween.EaseType.easeOutBack, "speed", 2.0f));
		
		// The pingpong loop scales back and forth between the current size and 1.1 indefinitely.
		iTween.ScaleTo (GameObject.Find ("NextScene"), iTween.Hash ("x", 1.1, "y", 1.1, "easetype", iTween.EaseType.easeInOutExpo, "speed", 1.0f, "looptype", "pingpong"));
		
	}
	
	
}
