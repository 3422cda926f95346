using UnityEngine;
using UnityEngine.UI;

public class free_level2 : MonoBehaviour
{
    public GameObject pausePanel;
    protected bool _pauseStatus;
    /// <summary>
    /// Hides the panel at once. CheckPause shows it again.
    /// </summary>
    public void start1()
    {
        pausePanel.SetActive(false);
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
