/*
 * Runs the in-game pause menu. Escape or Pause calls PauseON or PauseOFF, which show or hide the
 * menu and set Time.timeScale to 0 or 1. The public isEsc flag records the paused state, and
 * PlayerController reads it to block input.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class GameMenu : MonoBehaviour
{
    void Start()
    {
        panelPlayer.SetActive(true);
        panelGameMenu.SetActive(false);
        panelOptions.SetActive(false);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Pause))
            if (!isEsc)
                PauseON();
            else
                PauseOFF();
    }

    public void PauseON()
    {
        panelGameMenu.SetActive(true);
        Time.timeScale = 0;
        isEsc = true;
    }

    public void PauseOFF()
    {
        panelGameMenu.SetActive(false);
        panelOptions.SetActive(false);
        Time.timeScale = 1;
        isEsc = false;
    }

    public void ButtonPressedContinue()
    {
        PauseOFF();
    }

    public void ButtonPressedRestart()
    {
        PauseOFF();
        // PauseOFF must run before the load because Time.timeScale is static and would otherwise
        // stay 0 in the new scene.
        SceneManager.LoadScene("Game_Level");
    }

    public void ButtonPressedOpenOptions()
    {
        panelOptions.SetActive(true);
    }

    public void ButtonPressedClosedOptions()
    {
        panelOptions.SetActive(false);
    }

    public void ButtonPressedBackToMainMenu()
    {
        PauseOFF();
        SceneManager.LoadScene("Main_Menu");
    }

    [SerializeField] private GameObject panelPlayer;
    [SerializeField] private GameObject panelGameMenu;
    [SerializeField] private GameObject panelOptions;
    public bool isEsc;
}
