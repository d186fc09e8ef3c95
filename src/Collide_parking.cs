/*
 * Sets PauseRCS.GameOver to 1 when this object's collider hits anything tagged Ograda.
 */
using UnityEngine;

public class Collide_parking : MonoBehaviour {

		void Start(){
	}

	void Update () {
		
	}

	void OnCollisionEnter(Collision trigerrrr){

		if(trigerrrr.gameObject.CompareTag("Ograda")){
			
            PauseRCS.GameOver = 1;
		
		}

	}
}
