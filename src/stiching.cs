/*
 * Drives the stitching scene for the chosen shape: it shows that shape, lets the player bring in
 * and start a machine, then pick a color and a texture for each part in turn. The tailDone and
 * middleShape flags in GameManager, which OnClickOk1Btn sets, decide which part a color or texture
 * click applies to; when neither flag is set it is the main cloth. The textureName prefix, set
 * alongside the flags, selects which texture sprites OnClickTextrueBtn toggles and which
 * GameManager field records the choice.
 */
using UnityEngine;
using UnityEngine.UI;
public class stiching : MonoBehaviour {
	public GameObject[] shape;
	/// <summary>
	/// Prefix for texture sprite names; appending a number and ")" gives names such as "texture
	/// (2)".
	/// </summary>
	string textureName = "texture (";

	void Start ()
	{
		Camera.main.aspect = 1.5f;

		DorbeVan.HideAddBanner();

		iTween.ScaleTo (GameObject.Find ("hand"),iTween.Hash("x",1.2,"y",1.2,"easetype","linear","speed",1f,"looptype","pingpong"));
		// Uses the shape number as a direct array index: restored from tracedShape when cutting ends,
		// and it must be within the bounds of shape.
		shape [GameManager.Instance.shape].SetActive (true);
	}

	public void OnClickMachineBtn()
	{

		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("stichingBtn"), iTween.Hash (
			"x",5.77,"easetype","linear", "speed",2f));
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash (
			"x",.5,"y",1.48,"easetype","linear", "speed",1f, "OnComplete","ShowHand", "OnCompleteTarget",gameObject));
		GameObject.Find("click").GetComponent<AudioSource>().Play();

	}
	/// <summary>
	/// Reparents "top" under "Main", then shows the second hint hand and enables the on button.
	/// </summary>
	void ShowHand()
	{
		GameObject.Find ("top").transform.parent = GameObject.Find ("Main").transform;

		GameObject.Find ("hand (1)").GetComponent<SpriteRenderer> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("hand (1)"), iTween.Hash("x",1.2,"y",1.2,"speed",1f, "easetype","linear","looptype","pingPong"));

		GameObject.Find ("onBtn").GetComponent<Image>().enabled=true;
		GameObject.Find ("onBtn").GetComponent<Button> ().enabled = true;

	}

	public void OnClickOnBtn()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find ("off").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find ("hand (1)").GetComponent<SpriteRenderer>().enabled = false;
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash (
			"y",1.65,"easetype","linear", "speed",3f,"looptype","pingPong"));
		iTween.RotateBy (GameObject.Find ("wheel"), iTween.Hash (
			"z",45,"time",2f,"easetype","linear", "looptype","loop"));
		iTween.RotateTo (GameObject.Find ("nalki"), iTween.Hash (
			"z",-4,"time",1f, "easetype","linear", "looptype","loop"));
		iTween.RotateTo (GameObject.Find ("tred"), iTween.Hash (
			"z",9,"time",.1f, "easetype","linear", "looptype","PingPong"));
		GameObject.Find ("needle").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find ("stichingSound").GetComponent<AudioSource>().Play();

	}

	/// <summary>
	/// Copies the color of the UI Image named "color (&lt;clr&gt;)" onto the current part and
	/// stores it in GameManager; for example, clr 4 reads "color (4)". tailDone is tested before
	/// middleShape, so the tail wins if both are set.
	/// </summary>
	public void onClickColorBtn(int clr)
	{
		GameObject.Find("Wow").GetComponent<AudioSource>().Play();
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		iTween.MoveTo (GameObject.Find ("Ok"), iTween.Hash (
			"x",1.24,"y",-2.51, "easetype","linear", "speed",2f));


        if (GameManager.Instance.tailDone)
        {
            GameObject.Find("tailshape").GetComponent<SpriteRenderer>().color = GameObject.Find("color (" + clr + ")").GetComponent<Image>().color;
            GameManager.Instance.tailclr = GameObject.Find ("color (" + clr + ")").GetComponent<Image> ().color;
        }
        else if(GameManager.Instance.middleShape){
			
			GameObject.Find ("middleshape").GetComponent<SpriteRenderer> ().color = GameObject.Find ("color (" + clr + ")").GetComponent<Image> ().color;
            GameManager.Instance.middleClr = GameObject.Find("color (" + clr + ")").GetComponent<Image>().color;
        }
        else 
		{
            GameObject.Find("cloth (1)").GetComponent<SpriteRenderer>().color = GameObject.Find("color (" + clr + ")").GetComponent<Image>().color;
			GameManager.Instance.shapeclr = GameObject.Find ("color (" + clr + ")").GetComponent<Image> ().color;
		}
	}
	public void OnClickOkBtn()
	{
		GameObject.Find("Well Done").GetComponent<AudioSource>().Play();
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		iTween.MoveTo (GameObject.Find ("color grid"), iTween.Hash (
			"x",7.36,"y",-.24, "speed",1f, "easetype","linear"));
		iTween.MoveTo (GameObject.Find ("Ok"), iTween.Hash (
			"x",1.24,"y",-4.251, "easetype","linear", "speed",2f));
		iTween.MoveTo (GameObject.Find ("Texture grid"), iTween.Hash (
			"x",4d, "easetype","linear", "speed",3f));

	}
	/// <summary>
	/// Advances to the next part. With both flags clear, the cloth leaves and the tail dress comes
	/// in. With tailDone set, the tail dress leaves and the middle dress comes in. With middleShape
	/// set, the middle dress leaves and the next-scene button appears. Starting from clear flags,
	/// three clicks cover the cloth, tail and middle in that order.
	/// </summary>
	public void OnClickOk1Btn()
	{
		GameObject.Find("Well Done").GetComponent<AudioSource>().Play();
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		// Re-enabling the on button and the hand lets the player run the machine again for the
		// next part.
		GameObject.Find ("onBtn").GetComponent<Button> ().enabled = true;
		GameObject.Find ("hand (1)").GetComponent<SpriteRenderer>().enabled = true;
		iTween.MoveTo (GameObject.Find ("Texture grid"), iTween.Hash (
			"x",7.36,"speed",1f, "easetype","linear"));
		iTween.MoveTo (GameObject.Find ("Ok1"), iTween.Hash (
			"x",1.24,"y",-4.251, "easetype","linear", "speed",2f));
		if (GameManager.Instance.tailDone) {
			iTween.MoveTo (GameObject.Find ("tailDress"), iTween.Hash (
				"x",-8.9,"y",-1.369, "speed",3f,"easetype","linear"));
			GameManager.Instance.tailDone = false;
			GameManager.Instance.middleShape = true;
			textureName = "middle_texture (";
			iTween.MoveTo (GameObject.Find ("middleDress"), iTween.Hash (
			"x",-1.6,"y",-1.3, "easetype","linear", "speed",3f));
		}
		else if (GameManager.Instance.middleShape) {
			iTween.MoveTo (GameObject.Find("middleDress"), iTween.Hash (
			"x", -8.9,"y",-1.369,"speed",3f,"easetype","linear"));
			GameManager.Instance.middleShape=false;
			iTween.MoveTo (GameObject.Find ("nextScene"), iTween.Hash (
					"x",3f,"speed",2f,"easetype",iTween.EaseType.easeOutBack));
			iTween.ScaleTo (GameObject.Find ("nextScene"),iTween.Hash("x",1.2,"y",1.2,"speed",1f,"easetype","linear","looptype","loop"));
		}
		else
		{
			iTween.MoveTo (GameObject.Find ("cloth (1)"), iTween.Hash (
			"x",-7.18,"speed",2f,"easetype","linear"));
			iTween.MoveTo (GameObject.Find ("tailDress"), iTween.Hash (
			"x",-1.6,"y",-1.369, "speed",3f,"easetype","linear"));
			GameManager.Instance.tailDone = true;
			textureName = "tail_texture (";

		}
		print ("textrue Name is " + textureName);
		
	}
	/// <summary>
	/// Hides all five sprites under the current prefix and shows the chosen one. With "tail_texture
	/// (" and tex 3, "tail_texture (1)" to "tail_texture (5)" are hidden, "tail_texture (3)" is
	/// shown and tailTexture becomes 3. A tex outside 1 to 5 hides all of them and records nothing.
	/// </summary>
	public void OnClickTextrueBtn(int tex)
	{
		GameObject.Find ("Wow").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		for (int a=1; a <= 5; a++) {
			GameObject.Find (textureName + a + ")").GetComponent<SpriteRenderer> ().enabled = false;
			if (a == tex) {
				GameObject.Find (textureName + tex + ")").GetComponent<SpriteRenderer> ().enabled = true;
				if (textureName == "texture (") {
					GameManager.Instance.shapeTexture = tex;
				} else if (textureName == "tail_texture (") {
					GameManager.Instance.tailTexture = tex;
				} else if (textureName == "middle_texture (") {
					GameManager.Instance.middleTexture = tex;
				}
			}
		}
		iTween.MoveTo(GameObject.Find("Ok1"),iTween.Hash("x",1.24,"y",-2.51, "easetype","linear", "speed",2f));
	}
}
