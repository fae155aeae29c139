/*
 * Counts stitches: each trigger contact with a "line"-tagged object hides that object's collider,
 * shows its sprite and increments counter. When counter reaches the threshold for the current
 * stage, the code stops the stitching sound, moves or stops scene objects through iTween and
 * resets counter to zero. The stage is read from GameManager.Instance: the tailDone flag, the
 * middleShape flag, or a shape number from 1 to 10.
 */
using UnityEngine;

public class TriggerStiching : MonoBehaviour {

	/// <summary>
	/// Counts "line" hits since the last completed stage.
	/// </summary>
	int counter ;

	// Use this for initialization
	void Start () {
		print ("Start");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col){
		if(col.gameObject.transform.tag =="line"){
			print("collide "+col);
			// With the collider disabled, the same line object cannot trigger again, so no hit is
			// counted twice.
			col.gameObject.GetComponent<BoxCollider>().enabled =false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			counter ++;
		}
		// These checks run on every trigger contact, but counter only rises on "line" hits.
		if(counter >= 106 &&GameManager.Instance.tailDone){
				counter = 0;
			GameObject.Find("stichingSound").GetComponent<AudioSource>().Stop();
			Destroy(GameObject.Find("tailshape").GetComponent<Drag>());
			iTween.Stop(GameObject.Find("machine"));
			iTween.Stop(GameObject.Find("wheel"));
			iTween.Stop(GameObject.Find("tred"));
			iTween.MoveTo (GameObject.Find("machine"),iTween.Hash("x", 0.5,"y", 1.48,"easetype", "linear", "speed",1f));
			iTween.RotateTo (GameObject.Find("tred"),iTween.Hash("z", 1, "time", 1f));
			GameObject.Find("onBtn").GetComponent<UnityEngine.UI.Image>().enabled =true;
			iTween.MoveTo (GameObject.Find("color grid"),iTween.Hash("x", 4.0,"easetype", "linear", "speed",1f));
		}
		// The middle shape completes at 110 hits and sends the machine to y 5.48 instead of 1.48.
		if(counter >= 110 &&GameManager.Instance.middleShape){
			counter = 0;
			Destroy(GameObject.Find("middleshape").GetComponent<Drag>());
			GameObject.Find("stichingSound").GetComponent<AudioSource>().Stop();
			iTween.MoveTo (GameObject.Find("color grid"),iTween.Hash("x", 4.0,"easetype", "linear", "speed",1f));
			iTween.MoveTo (GameObject.Find("machine"),iTween.Hash("x", 0.5,"y", 5.48,"easetype", "linear", "speed",1f));
			iTween.MoveTo (GameObject.Find("top"),iTween.Hash("y", 5.5,"speed",1f, "easetype", "linear"));
			// Hands over to the shape stored in tracedShape; the shape checks below can then complete
			// on later hits with the counter starting from zero.
			GameManager.Instance.shape = GameManager.Instance.tracedShape;
		}
		//1
		if(counter >= 78 && GameManager.Instance.shape ==1){
			// Each shape number has its own threshold; for example, shape 1 finishes on the 78th
			// counted hit.
			MoveShape();
		}
		//2
		if(counter >= 101 && GameManager.Instance.shape ==2){
			MoveShape();
		}
		//3
		if(counter >= 95 && GameManager.Instance.shape ==3){
			MoveShape();
		}
		//4
		if(counter >= 131 && GameManager.Instance.shape ==4){
			MoveShape();
		}
		//5
		if(counter >= 106 && GameManager.Instance.shape ==5){
			MoveShape();
		}
		//6
		if(counter >= 91 && GameManager.Instance.shape ==6){
			MoveShape();
		}
		//7
		if(counter >= 104 && GameManager.Instance.shape ==7){
			MoveShape();
		}
		//8
		if(counter >= 146 && GameManager.Instance.shape ==8){
			MoveShape();
		}
		//9
		if(counter >= 97 && GameManager.Instance.shape ==9){
			MoveShape();
		}
		//10
		if(counter >= 94 && GameManager.Instance.shape ==10){
			MoveShape();
		}
	}
	/// <summary>
	/// Setting shape to -1 at the end means no numbered check matches again until shape is
	/// reassigned.
	/// </summary>
	void MoveShape(){
		GameObject.Find("stichingSound").GetComponent<AudioSource>().Stop();
		counter = 0;
		GameObject.Find("onBtn").GetComponent<UnityEngine.UI.Image>().enabled =true;
		iTween.MoveTo (GameObject.Find("color grid"),iTween.Hash("x", 4.0,"easetype", "linear", "speed",1f));
		GameObject.Find("cloth (1)").GetComponent<BoxCollider>().enabled =false;
		iTween.Stop(GameObject.Find("machine"));
		iTween.Stop(GameObject.Find("tred"));
		iTween.MoveTo (GameObject.Find("machine"),iTween.Hash("x", 0.5,"y", 1.48,"easetype", "linear", "speed",1f));
		iTween.RotateTo (GameObject.Find("tred"),iTween.Hash("z", 1, "time", 1f));
		iTween.Stop(GameObject.Find("wheel"));
		GameManager.Instance.shape = -1;
	}
	void showHand(){

	}
}
