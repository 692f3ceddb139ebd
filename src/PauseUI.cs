/*
 * Closes the pause popup, restoring normal game speed before hiding itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseUI : BaseUI
{
    private void Start()
    {
    }
    public void ClosePopUp()
    {
        // Resets timeScale to 1, so time-scaled updates run at normal speed.
        Time.timeScale = 1f;
        this.gameObject.SetActive(false);
    }
}
