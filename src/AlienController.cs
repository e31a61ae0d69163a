/*
 * Makes each alien fire copies of the alienlaser body from its own position, repeating at a random
 * one-to-three-second period picked once.
 */
using UnityEngine;

[System.Serializable]
public class AlienController : MonoBehaviour{

	public Rigidbody alienlaser;

	public virtual void Start(){

		var interval = UnityEngine.Random.Range(1f,3f);
		InvokeRepeating("shootlaser",interval,interval);
	}

	public virtual void shootlaser(){

		Object.Instantiate(alienlaser , transform.position, transform.rotation);
	}

	public virtual void Update(){

	}

}
