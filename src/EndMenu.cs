using UnityEngine;
using UnityEngine.SceneManagement;

public class EndMenu : MonoBehaviour
{
    //restart the game
    public void restartGame()
    {
        // Build index 1 must be the first level, so the start menu is skipped on restart.
        SceneManager.LoadScene(1);
    }

    //quit the game
    public void quitGame()
    {
        Application.Quit();
    }
}
