using UnityEngine;

/// <summary>
/// The parking clock on the zaman object. From the level's start it counts the time left down
/// from time while zamanDevam holds; levelFinished_new reads it for the stars and stops it.
/// </summary>
public class timer : MonoBehaviour {
	public float time;

	public static float timerStatic;
	public static bool zamanDevam;

	void Start(){
		timerStatic = time;
		zamanDevam = true;
	}

	void Update(){
		if (zamanDevam) {
			timerStatic = timerStatic - Time.deltaTime;
		}
	}
}
