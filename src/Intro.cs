/*
 * Loads Main_Menu after longClip seconds through Invoke, or at once if Escape or Space is pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Intro : MonoBehaviour
{
    float longClip = 5;

    void Start()
    {
        Invoke("GoInMainMenu", longClip);
    }

    void Update()
    {
        // возможность выйти из превью
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Space))
            GoInMainMenu();
    }

    private void GoInMainMenu()
    {
        SceneManager.LoadScene("Main_Menu");
    }
}
