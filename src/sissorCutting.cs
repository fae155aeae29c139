/*
 * Runs the cutting step when the player clicks a cutting object that shapeTrigger readied.
 * OnMouseDown starts the scissor animation, this object's animation and the sounds, disables this
 * object's own collider, then picks a coroutine by the object's name. Each coroutine waits through
 * its delays, slides four named pieces off-screen one by one, lifts the cut part away, stops the
 * sound and sends the scissors off. GameManager flags then advance the sequence: a numbered shape
 * leads to the tail outline, the tail leads to the middle outline, and the middle brings in the
 * next-scene button.
 */
using UnityEngine;
using System.Collections;

public class sissorCutting : MonoBehaviour {
	int counter;
	/// <summary>
	/// Inactive outlines switched on in turn: tailshape after a numbered shape is cut, middleshape
	/// after the tail is cut.
	/// </summary>
	public GameObject tailshape;
	public GameObject middleshape;

	void OnMouseDown()
	{ 
		GameObject.Find ("sissor").GetComponent<Animator>().enabled = true;
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		// Disabling the collider stops a second click from starting another coroutine on the same
		// object.
		GetComponent<BoxCollider> ().enabled = false;
		GetComponent<Animator> ().enabled = true;
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find("sissorSound").GetComponent<AudioSource>().Play();
		// The four delays are the waits before each piece moves. For "shape1 cutting", the pieces
		// move at 17.5, 26.5, 35.5 and 38.5 seconds, the cloth at 39.5, the scissors leave at
		// 40.5, and ShowTail runs at 42.5 seconds.
		if (gameObject.transform.name == "tail cutting") {
			StartCoroutine(RemoveTail(9.5f, 1.5f, 7f,1f));
			print ("tail  Parts are removing");
		}
		if (gameObject.transform.name == "middle cutting") {
			StartCoroutine(RemoveMiddle(8.58f, 13f, 14f,10f));
		}
		if (gameObject.transform.name == "shape1 cutting") {
			StartCoroutine (RemoveParts (17.5f, 9f, 9f, 3f));
		}
		if (gameObject.transform.name == "shape2 cutting") {
			StartCoroutine (RemoveParts (14f, 9.5f, 6.5f, 11.5f));
		}
		if (gameObject.transform.name == "shape3 cutting") {
			StartCoroutine (RemoveParts (7.5f, 10f, 8f, 7f));
		}
		if (gameObject.transform.name == "shape4 cutting") {
			StartCoroutine (RemoveParts (14.5f, 8.5f, 8f, 12f));
		}
		if (gameObject.transform.name == "shape5 cutting") {
			StartCoroutine (RemoveParts (6.5f, 6f, 6f, 7.5f));
		}
		if (gameObject.transform.name == "shape6 cutting") {
			StartCoroutine (RemoveParts (7f, 6f, 5f, 9f));
		}
		if (gameObject.transform.name == "shape7 cutting") {
			StartCoroutine (RemoveParts (7f, 6f, 6f, 6f));
		}
		if (gameObject.transform.name == "shape8 cutting") {
			StartCoroutine (RemoveParts (20f, 7f,10f , 14f));
		}
		if (gameObject.transform.name == "shape9 cutting") {
			StartCoroutine (RemoveParts (11f, 4f, 3.5f, 7.5f));
		}
		if (gameObject.transform.name == "shape10 cutting") {
			GetComponent<Animator> ().enabled = true;
			StartCoroutine (RemoveParts (10.5f, 5.5f, 4.5f, 9.5f));
		}

	}
	/// <summary>
	/// Moves pieces "2", "4", "3" and "1" to the screen edges in that order, then lifts the cloth.
	/// The fixed waits of one, one and two seconds add 4 seconds to the sum of the delays.
	/// </summary>
	IEnumerator RemoveParts(float firstDelay , float secondDelay , float thirdDelay , float fourthDelay){
			
			yield return new WaitForSeconds(firstDelay);
			iTween.MoveTo (GameObject.Find ("2"), iTween.Hash (
				"x",6.78, "y",4, "easetype","linear", "speed",2.5f));
			yield return new WaitForSeconds(secondDelay);
			iTween.MoveTo (GameObject.Find ("4"), iTween.Hash (
				"x",6.78, "y",-1.09, "easetype","linear", "speed",2.5f));
			yield return new WaitForSeconds(thirdDelay);
			iTween.MoveTo (GameObject.Find ("3"), iTween.Hash (
				"x",-7.178, "y",-1.9, "easetype","linear", "speed",2.5f));
			yield return new WaitForSeconds(fourthDelay);
			iTween.MoveTo (GameObject.Find ("1"), iTween.Hash (
				"x",-7.78, "y",1.05, "easetype","linear", "speed",2.5f));
			yield return new WaitForSeconds(1);
			iTween.MoveTo (GameObject.Find ("cloth (1)"), iTween.Hash (
				"x",0, "y",7, "easetype","linear", "speed",2f));
			yield return new WaitForSeconds(1);
			GameObject.Find("sissorSound").GetComponent<AudioSource>().Stop();
			GameObject.Find ("sissor").GetComponent<Animator>().enabled = false;
			iTween.RotateTo (GameObject.Find ("sissor"), iTween.Hash (
				"z",23, "easetype","linear", "time",2f));
					iTween.MoveTo (GameObject.Find ("sissor"), iTween.Hash (
				"x",1,"y",5, "speed",2f,"easetype","linear"));
			yield return new WaitForSeconds(2);

			if(!GameManager.Instance.tailDone)
				ShowTail();
	}
	/// <summary>
	/// Runs the same sequence for pieces "t1" to "t4". It ends by activating the middle outline,
	/// bringing the marker back and switching the flags from tail to middle, which makes
	/// shapeTrigger use its middle threshold of 110.
	/// </summary>
	IEnumerator RemoveTail(float firstDelay , float secondDelay , float thirdDelay , float fourthDelay){

		yield return new WaitForSeconds(firstDelay);
		iTween.MoveTo (GameObject.Find ("t2"), iTween.Hash (
			"x",6.78, "y",4, "easetype","linear", "speed",2.5f));
		yield return new WaitForSeconds(secondDelay);
		iTween.MoveTo (GameObject.Find ("t4"), iTween.Hash (
			"x",6.78, "y",-1.09, "easetype","linear", "speed",2.5f));
		yield return new WaitForSeconds(thirdDelay);
		iTween.MoveTo (GameObject.Find ("t3"), iTween.Hash (
			"x",-7.178, "y",-1.9, "easetype","linear", "speed",2.5f));
		yield return new WaitForSeconds(fourthDelay);
		iTween.MoveTo (GameObject.Find ("t1"), iTween.Hash (
			"x",-7.78, "y",1.05, "easetype","linear", "speed",2.5f));
		yield return new WaitForSeconds(1);
		iTween.MoveTo (GameObject.Find ("tailshape"), iTween.Hash (
			"x",0, "y",7, "easetype","linear", "speed",2f));
		yield return new WaitForSeconds(.5f);
		GameObject.Find("sissorSound").GetComponent<AudioSource>().Stop();
		GameObject.Find ("sissor").GetComponent<Animator>().enabled = false;
		iTween.RotateTo (GameObject.Find ("sissor"), iTween.Hash (
			"z",23, "easetype","linear", "time",2f));
		iTween.MoveTo (GameObject.Find ("sissor"), iTween.Hash (
			"x",1,"y",5, "speed",2f,"easetype","linear"));
		yield return new WaitForSeconds(2);
		middleshape.SetActive (true);
		iTween.MoveTo (GameObject.Find ("marker"), iTween.Hash (
			"x",3.24, "y",2, "speed",2,"easetype","linear"));
		// Invoke finds the method by its name string, so renaming EnableDrag2 would leave the
		// marker disabled with no compile error. The marker becomes usable 4 seconds after it
		// starts moving back.
		Invoke ("EnableDrag2",4f);
		GameManager.Instance.tailDone = false;
		GameManager.Instance.middleShape=true;
	}
	/// <summary>
	/// Runs the same sequence for "m1" to "m4". Here the sound stops before the final half-second
	/// wait rather than after it.
	/// </summary>
	IEnumerator RemoveMiddle(float firstDelay , float secondDelay , float thirdDelay , float fourthDelay){

		yield return new WaitForSeconds(firstDelay);
		iTween.MoveTo (GameObject.Find ("m2"), iTween.Hash (
			"x",6.78, "y",4, "easetype","linear", "speed",2.5f));
		yield return new WaitForSeconds(secondDelay);
		iTween.MoveTo (GameObject.Find ("m4"), iTween.Hash (
			"x",6.78, "y",-1.09, "easetype","linear", "speed",2.5f));
		yield return new WaitForSeconds(thirdDelay);
		iTween.MoveTo (GameObject.Find ("m3"), iTween.Hash (
			"x",-7.178, "y",-1.9, "easetype","linear", "speed",2.5f));
		yield return new WaitForSeconds(fourthDelay);
		iTween.MoveTo (GameObject.Find ("m1"), iTween.Hash (
			"x",-7.78, "y",1.05, "easetype","linear", "speed",2.5f));
		yield return new WaitForSeconds(1);
		iTween.MoveTo (GameObject.Find ("middleshape"), iTween.Hash (
			"x",0, "y",7, "easetype","linear", "speed",2f));
		GameObject.Find("sissorSound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(.5f);
		// Clearing middleShape ends the cutting phase; shape then takes back the value held in
		// tracedShape (it was -1 during tracing) so the stitching scene can index its shape array with
		// it.
		GameManager.Instance.middleShape=false;
			iTween.MoveTo (GameObject.Find ("nextScene"), iTween.Hash (
			"x",3.15,"easetype",iTween.EaseType.easeOutBack, "speed",1f));
		iTween.ScaleTo (GameObject.Find ("nextScene"),iTween.Hash("x",1.2,"y",1.2,"speed",1f,"looptype","pingPong","easetype","linear"));
		GameManager.Instance.shape = GameManager.Instance.tracedShape;
	}
	/// <summary>
	/// Shows the tail outline and returns the marker. Setting tailDone makes shapeTrigger use its
	/// tail threshold of 106 segments.
	/// </summary>
	void ShowTail()
	{

		tailshape.SetActive (true);
		iTween.MoveTo (GameObject.Find ("marker"), iTween.Hash (
			"x",3.24, "y",2, "speed",2,"easetype","linear"));
		Invoke ("EnableDrag",2f);
		GameManager.Instance.tailDone = true;
	}
	/// <summary>
	/// Turns back on both marker colliders that shapeTrigger disabled, so tracing and counting can
	/// resume.
	/// </summary>
	void EnableDrag()
	{
		GameObject.Find ("marker").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find ("MarkerCollider").GetComponent<BoxCollider>().enabled=true;
	}
	void EnableDrag2()
	{
		GameObject.Find ("marker").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find ("MarkerCollider").GetComponent<BoxCollider>().enabled=true;
	}

}
