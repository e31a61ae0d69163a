/*
 * Spawns a grid of aliens as children of this object, then sweeps the whole group sideways between
 * two x limits and steps it down one unit every five seconds, three times.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SwarmController : MonoBehaviour{

	public float leftborder= -12;
	public float rightborder= 6;
	public bool touchedrightwall;
	public bool touchedleftwall;
	public Rigidbody alien;

	public virtual void createAliens(int rows, int cols){

		for(var r=0; r < rows; r++){
			for(var c=0;c < cols; c++) {
				// Column c sits at x = c*2 and row r one unit below this object, so 2 rows by 5
				// columns span x 0 to 8.
				var tempAlien = Object.Instantiate(alien, new Vector3(c * 2, transform.position.y - r, 1), Quaternion.identity) as Rigidbody;
				tempAlien.transform.parent = transform;
			}
		}

	}

	public virtual IEnumerator Start(){

		createAliens(GameController.rows, GameController.cols);

		var counter = 0;
		while (counter < 3) {
			yield return new WaitForSeconds(5);
			moveDown();
			counter++;
		}
	}

	public virtual void Update(){



		if(transform.position.x > rightborder){
			touchedrightwall = true;
		}

		if(transform.position.x < leftborder){
			touchedleftwall = true;
		}


		// After the right limit, the group moves left until passing the left limit clears the
		// right flag, then rightward motion resumes.
		if(touchedrightwall == false){
			touchedleftwall = false;
			transform.Translate(Vector3.right * 10 * Time.deltaTime);
		}

		if (touchedrightwall){
			transform.Translate(Vector3.left * 10 * Time.deltaTime);
		}

		if (touchedleftwall){
			touchedrightwall = false;
			transform.Translate(Vector3.right * 10 * Time.deltaTime);
		}


	}

	public virtual void moveDown(){
		var down = transform.position;
		down.y = transform.position.y - 1;
		transform.position = down;

	}

}
