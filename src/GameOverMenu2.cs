/*
 * Watches HealthScript2.isGameOver on the object named player. Once it is true, it fires the
 * game-over text animation a single time and, every frame, shows the menu and sets Time.timeScale
 * to 1. Retry loads build index 3 and LoadMenu loads build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOverMenu2 : MonoBehaviour
{
    public GameObject gameoverMenuUI;
    private GameObject gettingPlayer;
    private HealthScript2 gotBoolGameOver;
    private static bool isGameeOver;
    private int i = 0;
    private int j = 1;

    private GameObject GameOverObj;
    private GameOverTxtAnimScript GotAnimMethod;

    void Start()
    {
        GameOverObj = GameObject.FindGameObjectWithTag("GameOverAnim");
        GotAnimMethod = GameOverObj.GetComponentInChildren<GameOverTxtAnimScript>();

        gettingPlayer = GameObject.Find("player");
        gotBoolGameOver = gettingPlayer.GetComponent<HealthScript2>();
    }

    void Update()
    {
        i++;
        j++;

        

        isGameeOver = gotBoolGameOver.isGameOver;

        if (isGameeOver == true)
        {
            // j stays one ahead of i, so this test holds until the extra i++ closes the gap. For
            // example, i = 51 and j = 52 fires once, and after that the two stay equal.
            if (i < j) 
            {
                GotAnimMethod.PlayGameOverAnim();
                i++;
            }
            
            gameoverMenuUI.SetActive(true);
            Time.timeScale = 1.0f;
        }
    }

    public void Retry()
    {
        SceneManager.LoadScene(3);
        Time.timeScale = 1.0f;
    }

    public void LoadMenu()
    {
        SceneManager.LoadScene(1);
        Time.timeScale = 1.0f;
    }

    public void QuitGame()
    {
        Application.Quit();
    }
}
