/*
 * When anything enters this trigger, the assigned car is moved to the destination's position and
 * rotation, and its rigidbody is held kinematic during the move.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Change : MonoBehaviour
{
    public float restartDelay = 5f;
	public Transform carTrans;
	public Transform destination;
    float restartTimer;
    void OnTriggerEnter(Collider other)
    {
		if (carTrans != null) {
			carTrans.GetComponent<Rigidbody> ().isKinematic = true; 
			carTrans.position = destination.position;
			carTrans.rotation = destination.rotation;
			carTrans.GetComponent<Rigidbody> ().isKinematic = false; 
		}
    }
    void Update()
    {
    }
}
