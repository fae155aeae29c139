/*
 * Counts traced line segments as the marker's collider passes over them and, once enough are
 * traced for the current outline, hands control to the cutting step. OnTriggerEnter marks each
 * newly touched "line" object, then compares the count with a threshold chosen by GameManager
 * state: the tail outline while tailDone is set, the middle outline while middleShape is set,
 * otherwise the numbered shape. When a threshold is met, the marker is disabled and sent
 * off-screen, and the scissors are parented to the matching cutting object, whose collider is
 * enabled so sissorCutting can take the click.
 */
using UnityEngine;

public class shapeTrigger : MonoBehaviour {
	

		/// <summary>
		/// Number of distinct segments traced for the current outline. It is reset to 0 whenever a
		/// threshold fires, so the next outline counts from scratch.
		/// </summary>
		int counter;
	void OnTriggerEnter(Collider col)
	{

		
		if (col.gameObject.transform.tag == "line") {
			GameObject.Find ("chalk").GetComponent<AudioSource> ().Play ();
			// Disabling the segment's collider stops a second pass from counting it again.
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 1);
			counter++;
			
		}

		// These checks run on every trigger entry, including ones that are not lines. Because this
		// block resets counter to 0, the checks below it in the same call see 0 and cannot also
		// fire.
		if (counter>=106&&GameManager.Instance.tailDone) {
			iTween.MoveTo (GameObject.Find ("sissor"), iTween.Hash (
				"x",-0.26, "y",2.39, "easetype","linear", "speed",2f));
			GameObject.Find ("sissor").transform.parent = GameObject.Find ("tail cutting").transform;
			
			GameObject.Find ("tail cutting").GetComponent<BoxCollider> ().enabled = true;
			counter = 0;
			// Turning off both marker colliders stops further counting until sissorCutting turns
			// them on again for the next outline.
			GameObject.Find ("marker").GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("marker"), iTween.Hash (
				"x",1,"y",-5,"easetype","linear", "speed",2f));
			GameObject.Find ("MarkerCollider").GetComponent<BoxCollider> ().enabled = false;
		}
		if (counter>=110&&GameManager.Instance.middleShape) {
			iTween.MoveTo (GameObject.Find ("sissor"), iTween.Hash (
				"x",-0.28, "y",2.208, "easetype","linear", "speed",2f));
			GameObject.Find ("sissor").transform.parent = GameObject.Find ("middle cutting").transform;
			
			GameObject.Find ("middle cutting").GetComponent<BoxCollider> ().enabled = true;
			counter = 0;
			GameObject.Find ("marker").GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("marker"), iTween.Hash (
				"x",1,"y",-5,"easetype","linear", "speed",2f));
			GameObject.Find ("MarkerCollider").GetComponent<BoxCollider> ().enabled = false;
			}

		// Each shape number has its own threshold; for example, shape 4 needs 131 traced segments
		// before MoveMarker runs.
		if (counter >= 78 && GameManager.Instance.shape == 1) {
			MoveMarker ();
		}
		if (counter >= 101 && GameManager.Instance.shape == 2) {
			MoveMarker ();
		}
		if (counter >= 95 && GameManager.Instance.shape == 3) {
			MoveMarker ();
		}
		if (counter >= 131 && GameManager.Instance.shape == 4) {
			MoveMarker ();
		}
		if (counter >= 106 && GameManager.Instance.shape == 5) {
			MoveMarker ();
		}
		if (counter >= 91 && GameManager.Instance.shape == 6) {
			MoveMarker ();
		}
		if (counter >= 104 && GameManager.Instance.shape == 7) {
			MoveMarker ();
		}
		if (counter >= 146 && GameManager.Instance.shape == 8) {
			MoveMarker ();
		}
		if (counter >= 97 && GameManager.Instance.shape == 9) {
			MoveMarker ();
		}
		if (counter >= 94 && GameManager.Instance.shape == 10) {
			MoveMarker ();
		}
	}
	/// <summary>
	/// Ends tracing for a numbered shape. MoveSissor runs first because it builds the cutting
	/// object's name from shape, which is overwritten with -1 afterwards.
	/// </summary>
	void MoveMarker()
	{
		MoveSissor ();
		counter = 0;
		GameObject.Find ("marker").GetComponent<BoxCollider> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("marker"), iTween.Hash (
			"x",1,"y",-5,"easetype","linear", "speed",2f));
		GameObject.Find ("MarkerCollider").GetComponent<BoxCollider> ().enabled = false;
		// tracedShape keeps the traced shape so RemoveMiddle can restore it later; shape = -1 stops the
		// numbered checks above from firing again.
		GameManager.Instance.tracedShape = GameManager.Instance.shape;
		GameManager.Instance.shape = -1;
	}
	/// <summary>
	/// Shows the pulsing hand hint and readies the cutting object named from the current shape
	/// number (shape 3 gives "shape3 cutting"). It then slides the scissors to that shape's start
	/// point. It reads shape directly, so callers must run it before shape changes.
	/// </summary>
	public void MoveSissor()
	{
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("hand"), iTween.Hash ("x", 1.1,
			"y", 1.1, "easetype", "linear", "looptype", "pingPong"));
			GameObject.Find ("shape"+GameManager.Instance.shape+" cutting").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("sissor").transform.parent =GameObject.Find ("shape"+GameManager.Instance.shape+" cutting").transform;
		
		if(GameManager.Instance.shape == 1){
			iTween.MoveTo (GameObject.Find ("sissor"), iTween.Hash (
				"x",0.048, "y",2.44, "easetype","linear", "speed",2f));
		}
		if(GameManager.Instance.shape == 2){
			iTween.MoveTo (GameObject.Find ("sissor"), iTween.Hash (
				"x",0.05, "y",2.46, "easetype","linear", "speed",2f));
		}
		if(GameManager.Instance.shape == 3){
			iTween.MoveTo (GameObject.Find ("sissor"), iTween.Hash (
				"x",-0.02, "y",2.39, "easetype","linear", "speed",2f));
		}
		if(GameManager.Instance.shape == 4){
			iTween.MoveTo (GameObject.Find ("sissor"), iTween.Hash (
				"x",0, "y",2.47, "easetype","linear", "speed",2f));
		}
		if(GameManager.Instance.shape == 5){
			iTween.MoveTo (GameObject.Find ("sissor"), iTween.Hash (
				"x",0.01, "y",2.51, "easetype","linear", "speed",2f));
		}
		if(GameManager.Instance.shape == 6){
			iTween.MoveTo (GameObject.Find ("sissor"), iTween.Hash (
				"x",0.02, "y",2.41, "easetype","linear", "speed",2f));
		}
		if(GameManager.Instance.shape == 7){
			iTween.MoveTo (GameObject.Find ("sissor"), iTween.Hash (
				"x",0.03, "y",2.4, "easetype","linear", "speed",2f));
		}
		if(GameManager.Instance.shape == 8){
			iTween.MoveTo (GameObject.Find ("sissor"), iTween.Hash (
				"x",-0.14, "y",2.14, "easetype","linear", "speed",2f));
		}
		if(GameManager.Instance.shape == 9){
			iTween.MoveTo (GameObject.Find ("sissor"), iTween.Hash (
				"x",0.124, "y",2.13, "easetype","linear", "speed",2f));
		}
		if (GameManager.Instance.shape == 10) {
			iTween.MoveTo (GameObject.Find ("sissor"), iTween.Hash (
				"x",0.1, "y",2.379, "easetype","linear", "speed",2f));
		}

	}

}
