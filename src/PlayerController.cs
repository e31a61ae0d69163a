/*
 * Runs the player ship: moves it horizontally, fires copies of the laser body on Space, takes
 * damage from alienlaser triggers and draws the heads-up labels. Score, health and shot counters
 * are static, so LaserController and GameController read and change them without a reference, and
 * they keep their values across scene loads.
 */
using UnityEngine;

[System.Serializable]
public class PlayerController : MonoBehaviour{

	public GUISkin customSkin;
	public Rigidbody laser;
	[System.NonSerialized]
	public static int health= 100;
	[System.NonSerialized]
	public static int score;
	[System.NonSerialized]
	public static int levelScore;
	[System.NonSerialized]
	public static int shotsFired;
	[System.NonSerialized]
	public static int shotsHit;
	[System.NonSerialized]
	public static int shotsMissed;

	public AudioClip laserSound;
	public AudioClip alienExplosion;

	public virtual void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "alienlaser"){
			// Each alien laser hit costs one point, so from the starting 100 the ship takes 100
			// hits; at zero it is removed and scene 3 loads.
			health--;
			if(health <= 0){
				Object.Destroy(gameObject);
				Application.LoadLevel(3);
			}
		}
	}

	public virtual void PlaySounds(){
		((AudioSource)GetComponent(typeof(AudioSource))).clip = alienExplosion;
			((AudioSource)GetComponent(typeof(AudioSource))).Play();
	}

	public virtual void OnGUI(){
		GUI.skin = customSkin;
		GUI.color = Color.green;
		GUI.Label(new Rect(10,0,500,50),"Player's Name: " + PlayerPrefs.GetString("Player Name"));

		GUI.Label(new Rect(700,0,200,50), "Level Score: "+ levelScore);
		GUI.Label(new Rect(10,50,200,50), "Total Score: "+ score);
		GUI.Label(new Rect(210,50,200,50), "Health: "+ health);
		GUI.Label(new Rect(410,50,200,50), "Shots Fired: "+ shotsFired);
		GUI.Label(new Rect(610,50,200,50), "Shots Hit: "+ shotsHit);
		GUI.Label(new Rect(810,50,200,50), "Shots Missed: "+ shotsMissed);
	}

	public virtual void Start(){

	}

	public virtual void Update(){

		if(Input.GetKeyDown(KeyCode.Space)){
			PlayerController.shotsFired++;
			((AudioSource)GetComponent(typeof(AudioSource))).clip = laserSound;
			((AudioSource)GetComponent(typeof(AudioSource))).Play();
			Object.Instantiate(laser , transform.position, transform.rotation);
		}


		// Keeps the ship one unit inside the camera edges from BordersCalculator, clamping before
		// this frame's move is applied.
		var border = 1;

		if(transform.position.x < BordersCalculator.leftmost + border){
			var home = new Vector3(BordersCalculator.leftmost + border,transform.position.y, transform.position.z);
			transform.position = home;
		}

		if(transform.position.x > BordersCalculator.rightmost - border){
			var away = new Vector3(BordersCalculator.rightmost - border,transform.position.y, transform.position.z);
			transform.position = away;
		}

		// The horizontal axis, from -1 to 1, scales a speed of ten units per second.
		transform.Translate(new Vector3(10,0f,0f) * Time.deltaTime * Input.GetAxis("Horizontal"));
	}


}
