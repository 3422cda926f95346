using UnityEngine;

/// <summary>
/// Sits on the car. gameOver turns true once the car hits what CarMain treats as a crash, so a
/// crashed car never finishes. The static survives scene loads, so each level clears it.
/// </summary>
public class collision_detect : MonoBehaviour {
	public static bool gameOver;

	void Start(){
		gameOver = false;
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "GameController" || col.gameObject.tag == "children") {
			gameOver = true;
		}
	}
}
