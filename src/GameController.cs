/*
 * Keeps one persistent controller that counts levels, swaps the skybox for levels one to three,
 * and reloads scene 2 when no enemy-tagged objects remain while the player still has health. Each
 * cleared level adds a row to the static rows count that SwarmController reads when spawning.
 * Reaching level 4 or zero health sets gameOver, which OnGUI acts on by loading scene 3.
 */
using UnityEngine;

[System.Serializable]
public class GameController : MonoBehaviour{

	public GUISkin customSkin;
	[System.NonSerialized]
	public static int rows= 2;
	[System.NonSerialized]
	public static int cols= 5;
	public bool gameOver = false;
	public int levelsPlayed= 0;
	public Material mat1;
	public Material mat2;
	public Material mat3;

	public virtual void Awake(){

		// A controller whose Awake finds another tagged one already present removes this
		// component, so counters live in the first one.
		var gameControllers = GameObject.FindGameObjectsWithTag("gamecontroller");
		if(gameControllers.Length > 1){
			Object.Destroy(this);
		}
	}

	public virtual void Start(){

		Object.DontDestroyOnLoad(this);	
	}

	public virtual void Update(){

		var enemies = GameObject.FindGameObjectsWithTag("enemy").Length;

		if(enemies <= 0 && PlayerController.health > 0){

			levelsPlayed ++;
			rows++;
			PlayerController.levelScore = 0;
			Application.LoadLevel(2);
			gameOver = false;
		}

		if(levelsPlayed == 1){
			RenderSettings.skybox = mat1;
		}

		if(levelsPlayed == 2){
			RenderSettings.skybox = mat2;
		}

		if(levelsPlayed == 3){
			RenderSettings.skybox = mat3;
		}

		if(levelsPlayed == 4 || PlayerController.health <= 0){
			gameOver = true;
		}

	}

	public virtual void OnGUI(){

		GUI.skin = customSkin;
		GUI.color = Color.green;
		GUI.Label(new Rect(450,0,350,50),"Level: " + levelsPlayed );

		if(gameOver){
			Object.Destroy(gameObject);
			Application.LoadLevel(3);
		}

	}

	public virtual void Main(){

		levelsPlayed = 1;
	}

}
