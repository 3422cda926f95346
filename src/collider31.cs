/*
 * A click on this object sets a static flag that outlives scene loads. On a later Start, while
 * that flag holds, a copy of moveCar spawns at a fixed point and newCar is destroyed.
 */
using UnityEngine;

public class collider31 : MonoBehaviour {
	public GameObject moveCar;
	public GameObject newCar;
	private Vector3 movepos;
	private Quaternion moverot;
	public static bool isPressed;
	
	void Start(){
		movepos = new Vector3 (233f,1.354f,-324f);
		moverot = Quaternion.Euler (0f, 0f, 0f);
		move ();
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
		isPressed = true;
	}
}
