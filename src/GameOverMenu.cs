/*
 * Polls the player's HealthScript every frame. Once isGameOver is set, it calls PlayGameOverAnim,
 * shows the menu UI and sets time scale to 1. Retry loads scene 2 and LoadMenu loads scene 1, and
 * both reset time scale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOverMenu : MonoBehaviour
{
    public GameObject gameoverMenuUI;
    GameObject gettingPlayer;
    HealthScript gotBoolGameOver;
    static bool isGameeOver;
    int j = 1;
    int i;
    GameObject GameOverObj;
    GameOverTxtAnimScript GotAnimMethod;
    void Start()
    {
        gettingPlayer = GameObject.Find("player");
        gotBoolGameOver = gettingPlayer.GetComponent<HealthScript>();
        GameOverObj = GameObject.FindGameObjectWithTag("GameOverAnim");
        GotAnimMethod = GameOverObj.GetComponentInChildren<GameOverTxtAnimScript>();
    }

    void Update()
    {
        isGameeOver = gotBoolGameOver.isGameOver;

        if(isGameeOver == true)
        {
            // i starts at 0 and j at 1, so the animation plays on the first game-over frame only.
            if(i < j)
            {
                GotAnimMethod.PlayGameOverAnim();
                i++;
            }
            gameoverMenuUI.SetActive(true);
            Time.timeScale = 1f;
        }
    }


    public void Retry()
    {
        SceneManager.LoadScene(2);
        Time.timeScale = 1f;
    }

    public void LoadMenu()
    {
        SceneManager.LoadScene(1);
        Time.timeScale = 1f;
    }

    public void QuitGame()
    {
        Application.Quit();
    }
}
