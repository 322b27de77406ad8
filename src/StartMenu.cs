/*
 * Menu button handlers that either load the scene after the current one in build order or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartMenu : MonoBehaviour
{
    //start the game
    public void startGame()
    {
        int nextSceneNo = SceneManager.GetActiveScene().buildIndex+1;
        SceneManager.LoadScene(nextSceneNo);
    }

    //quit the game
    public void quitGame()
    {
        Application.Quit();
    }
}
