/*
 * Runs the main menu. Start shows only the menu panel and confines a visible cursor to the window.
 * Each button handler either swaps the menu panel for one sub-panel, loads Game_Level, or quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class MainMenu : MonoBehaviour
{
    void Start()
    {
        panelMenu.SetActive(true);
        panelInfo.SetActive(false);
        panelDifficulty.SetActive(false);
        panelOptions.SetActive(false);

        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.Confined;
    }

    /// <summary>
    /// Restores the Start layout, so this one handler closes whichever sub-panel is open.
    /// </summary>
    public void ButtonPressedBack()
    {
        panelMenu.SetActive(true);
        panelInfo.SetActive(false);
        panelDifficulty.SetActive(false);
        panelOptions.SetActive(false);
    }

    public void ButtonPressedPlayGame()
    {
       SceneManager.LoadScene("Game_Level");
    }

    public void ButtonPressedInfo()
    {
        panelMenu.SetActive(false);
        panelInfo.SetActive(true);
    }

    public void ButtonPressedDifficulty()
    {
        panelMenu.SetActive(false);
        panelDifficulty.SetActive(true);
    }

    public void ButtonPressedOptions()
    {
        panelMenu.SetActive(false);
        panelOptions.SetActive(true);
    }

    public void ButtonPressedExit()
    {
        // Application.Quit has no effect while running in the Unity editor.
        Application.Quit();
    }

    [SerializeField] private GameObject panelMenu;
    [SerializeField] private GameObject panelInfo;
    [SerializeField] private GameObject panelDifficulty;
    [SerializeField] private GameObject panelOptions;
}
