using UnityEngine;

/// <summary>
/// The steering wheel's shared state: whether it is held and its angle. levelFinished_new
/// releases and centres it at the finish.
/// </summary>
public class CarExternalInput : MonoBehaviour {
	public static bool wheelBeingHeld;
	public static float wheelAngle;
}
