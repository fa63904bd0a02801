using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenuScript : MonoBehaviour
{
    /// <summary>
    /// Static so other scripts read it without a reference; LoadMenu clears it before a new round.
    /// </summary>
    public static bool GameIsPaused;
    public GameObject pauseMenuUI;
    GameObject gotPlayer;
    HealthScript gotisGameOver;
    private bool gameOverr;
    void Start()
    {
        gotPlayer = GameObject.Find("player");
        gotisGameOver = gotPlayer.GetComponent<HealthScript>();
    }

    void Update()
    {
        gameOverr = gotisGameOver.isGameOver;

        //game is going to pause when pressed to ESC
        if(Input.GetKeyDown(KeyCode.Escape) && gameOverr == false)
        {
            // Pause or Resume then sets the final time scale for the frame.
            Time.timeScale = 0f;
            if(GameIsPaused == true)
            {
                Resume();
                return;
            }
            Pause();
        }      
    }

    public void Resume()
    {
        pauseMenuUI.SetActive(false);
        Time.timeScale = 1f;
        GameIsPaused = false;
    }

    void Pause()
    {
        pauseMenuUI.SetActive(true);
        Time.timeScale = 0f;
        GameIsPaused = true;
    }

    public void LoadMenu()
    {
        SceneManager.LoadScene(1);
        Time.timeScale = 1f;
        GameIsPaused = false;
    }

    public void QuitGame()
    {
        Application.Quit();
    }
}
