/*
 * A click on this object disables its BoxCollider and sets a static flag that outlives scene
 * loads. On a later Start, while that flag holds, a copy of moveCar spawns at a fixed point and
 * newCar is destroyed.
 */
using UnityEngine;

public class collider3D : MonoBehaviour {
	public GameObject moveCar;
	public GameObject newCar;
	private Vector3 movepos;
	private Quaternion moverot;
	public static bool isPressed;
	BoxCollider collider;
	
	void Start(){
		movepos = new Vector3 (233f,1.354f,-324f);
		moverot = Quaternion.Euler (0f, 0f, 0f);
		move ();
		collider = GetComponent<BoxCollider>();
	}

	void move()
	{ 
		if (isPressed)
		{
			Instantiate (moveCar, movepos, moverot);
			DestroyImmediate(newCar);
		}
	}

	void OnMouseDown()
	{
		// With the collider off, this object takes no more clicks.
		collider.enabled = false;
		isPressed = true;
	}
}
