/*
 * Toggles a pause menu with Escape. Pause shows the menu, sets Time.timeScale to 0 and raises the
 * static GameIsPaused, which FruitControllerScript2 checks before spawning. Resume undoes all
 * three. LoadMenu goes to build index 1 with time and the flag reset.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenuScript2 : MonoBehaviour
{
    /// <summary>
    /// Static, so the flag outlives a scene reload unless Resume or LoadMenu resets it.
    /// </summary>
    public static bool GameIsPaused;
    public GameObject pauseMenuUI;
    private GameObject gotPlayer;
    private HealthScript2 gotisGameOver;
    private bool gameOverr;

    void Start()
    {
        gotPlayer = GameObject.Find("player");
        gotisGameOver = gotPlayer.GetComponent<HealthScript2>();
    }
    void Update()
    {
        gameOverr = gotisGameOver.isGameOver;

        if (Input.GetKeyDown(KeyCode.Escape) && gameOverr == false)
        {
            if (GameIsPaused == true)
            {
                Resume();
            }
            else
            {
                Pause();
            }
        }
    }
    public void Resume()
    {
        pauseMenuUI.SetActive(false);
        // During a RandomEventScript2 event, this 1 becomes 1.6 again on that script's next
        // Update, because it keeps only a time scale of 0.
        Time.timeScale = 1.0f;
        GameIsPaused = false;
    }

    void Pause()
    {
        pauseMenuUI.SetActive(true);
        Time.timeScale = 0.0f;
        GameIsPaused = true;

    }

    public void LoadMenu()
    {
        SceneManager.LoadScene(1);
        Time.timeScale = 1.0f;
        GameIsPaused = false;
    }

    public void QuitGame()
    {
        Application.Quit();
    }
}
