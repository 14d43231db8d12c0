using UnityEngine;

public class PushingRigidBody : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionStay(Collision collision) {
		// Logs only contacts with objects tagged "DObjects".
		if(collision.gameObject.tag.Equals("DObjects") ){
			Debug.Log("OnCollisionStay "+collision.collider.name  );
		}




	}


}
