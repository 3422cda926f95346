/*
 * Each frame this measures how far the chosen car is from the object named "finish" on x and z,
 * and keeps the static EndGameState flag true only while both gaps are under degree; Start must
 * find both objects first.
 */
using UnityEngine;
using System;

[Serializable]
public class EndStateControl : MonoBehaviour
{
    public float deltaX;
    public float deltaZ;
    public GameObject car;
    public GameObject finish;
 
     [NonSerialized]
    public static bool EndGameState;
    
    // Use this for initialization
    void Start () 
    {
        EndGameState = false;
	finish = GameObject.Find("finish");
	
	// If CarMain.startupCar is neither 0 nor 1, car keeps whatever the inspector assigned.
	if(CarMain.startupCar == 0)
        car = GameObject.Find("car_0");
        
        if(CarMain.startupCar == 1)
        car = GameObject.Find("car_1");

    }

    // Update is called once per frame
    void Update () 
    {
        FinishControl();
    }
    
    public float degree = 0.8f;
    
    public void FinishControl () 
    {
        deltaX = Mathf.Abs(car.transform.position.x - finish.transform.position.x);
        deltaZ = Mathf.Abs(car.transform.position.z - finish.transform.position.z);
        

        // With degree 0.8, gaps of 0.5 and 0.9 give false, because one axis at or beyond 0.8 is
        // enough to clear the flag.
        if(deltaX >= degree || deltaZ >= degree)
        {
           EndGameState = false;
        }
        
        else
        {
           EndGameState = true;
        }
    }     
}
