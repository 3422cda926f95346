using UnityEngine;
using UnityEngine.SceneManagement;

public class controller : MonoBehaviour
{
    public GameObject move;
    public GameObject newCar;
    Vector3 movepos;
    private Quaternion rot;
    // Use this for initialization
    void Start()
    {
        movepos = new Vector3(233.0f, 1.354f, 53.0f);
        rot = Quaternion.Euler(0f, 0f, 0f);
        // DestroyImmediate removes the object at once, before the new one is created.
        DestroyImmediate(newCar);
        Instantiate(move, movepos, rot);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
