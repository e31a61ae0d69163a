/*
 * Moves a laser up or down at ten units per second, depending on shootingup. An upward laser that
 * touches an enemy raises the player's static score and hit counters, plays the explosion sound
 * and destroys both objects.
 */
using UnityEngine;

[System.Serializable]
public class LaserController : MonoBehaviour{

	public bool shootingup = false;
	public int s= 0;

	public virtual void Start(){

	}

	public virtual void Update(){
		if(shootingup){
			transform.Translate(Vector3.up * 10 * Time.deltaTime);
		}
		else{
			transform.Translate(Vector3.up * -10 * Time.deltaTime);
		}
	}

	public virtual void OnTriggerEnter(Collider other){ 
					if(shootingup && other.gameObject.tag == "enemy"){
						PlayerController.score++;
						PlayerController.levelScore++;
						PlayerController.shotsHit ++;
						var player = (PlayerController)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(PlayerController));
						player.PlaySounds();
						Object.Destroy(other.gameObject);
						Object.Destroy(gameObject);
						shootingup = false;
					}
	}

	public virtual void OnBecameInvisible(){

		// Missed shots are recomputed as fired minus hit whenever any laser leaves the camera
		// view.
		PlayerController.shotsMissed = PlayerController.shotsFired - PlayerController.shotsHit;
		Object.Destroy(gameObject);

	}

}
