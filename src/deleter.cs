using UnityEngine;
using UnityEngine.SceneManagement;

public class deleter : MonoBehaviour
{
    public float restartDelay = 5f;
    public GameObject move;
    Vector3 movepos;
    private Quaternion rot;
    float restartTimer;
    /// <summary>
    /// Any object entering this trigger reloads the active scene. Static fields, such as CarMain's,
    /// keep their values across the reload.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        Scene scene = SceneManager.GetActiveScene(); //Obtain the active scene
        SceneManager.LoadScene(scene.name); //Reload the scene
    }
        
    // Update is called once per frame
    void Update()
    {
    }
}
