using UnityEngine;

[System.Serializable]
public class AlienController : MonoBehaviour{

	public Rigidbody alienlaser;

	public virtual void Start(){

		var ran = new float();
		ran = UnityEngine.Random.Range(1f,3f);
		InvokeRepeating("shootlaser",ran,ran);
	}

	public virtual void shootlaser(){

		Object.Instantiate(alienlaser , transform.position, transform.rotation);
	}

	public virtual void Update(){

	}

}
