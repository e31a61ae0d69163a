/*
 * Shows a text field for the player's name and a Play button that loads scene 2.
 */
using UnityEngine;

[System.Serializable]
public class NameInput : MonoBehaviour{

	public GUISkin customSkin;
	public int x;
	public int y;
	[System.NonSerialized]	
	public static string usersName = string.Empty;

	public virtual void Start(){}

	public virtual void Update(){}

	public virtual void OnGUI(){

		x = Screen.width / 2;
		y = Screen.height / 2;

		GUI.skin = customSkin;
		usersName = GUI.TextField(new Rect(x-250,400, 500, 50),usersName);
		// Saved on every GUI pass, so the name label in PlayerController reads whatever was last
		// typed.
		PlayerPrefs.SetString("Player Name", usersName);

		if (GUI.Button (new Rect(x-90, 480, 200, 60), "Play")) {
			Application.LoadLevel(2);
		}
	}
}
