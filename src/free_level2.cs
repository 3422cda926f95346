using UnityEngine;
using UnityEngine.UI;

public class free_level2 : MonoBehaviour
{
    public GameObject pausePanel;
    protected bool _pauseStatus;
    /// <summary>
    /// Destroys the panel at once. CheckPause uses pausePanel afterwards.
    /// </summary>
    public void start1()
    {
        DestroyImmediate(pausePanel);
    }

    protected void Pause()
    {
        // Toggles the pause state, so calls alternate between pausing and resuming.
        _pauseStatus = !_pauseStatus;
        Time.timeScale = (_pauseStatus) ? 0 : 1;
    }
    public void CheckPause()
    {
        Pause();

        pausePanel.SetActive(_pauseStatus);
    }
}
