/*
 * At scene start, places the car at the start point's position and rotation, and keeps its
 * rigidbody kinematic during the move so physics does not act on it midway.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level1 : MonoBehaviour
{
    public GameObject move;
    public GameObject newCar;
    Vector3 movepos;
    private Quaternion rot;

	public Transform carTrans;
	public Transform startpoint;

    void Start()
    {
		carTrans.GetComponent<Rigidbody> ().isKinematic = true; 
		carTrans.position = startpoint.position;
		carTrans.rotation = startpoint.rotation;
		carTrans.GetComponent<Rigidbody> ().isKinematic = false; 
    }
}
