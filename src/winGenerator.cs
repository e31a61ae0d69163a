/*
 * Shows the player's total score as a label just below the screen centre, recalculating the centre
 * on every GUI pass.
 */
using UnityEngine;

[System.Serializable]
public class winGenerator : MonoBehaviour{


	public GUISkin customSkin;
	public int x;
	public int y;

	public virtual void Start(){

	}

	public virtual void Update(){

	}

	public virtual void OnGUI() {

		x = Screen.width / 2;
		y = Screen.height / 2;

		GUI.skin = customSkin;
		GUI.Label(new Rect(x-90, y+40, 200, 60),"Score : " + PlayerController.score);

	}

}
