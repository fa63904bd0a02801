/*
 * Holds the player's health. Each Bomb-tagged collider entering its trigger fires the camera's
 * BombShake trigger, lowers health by one and refreshes the text. On every frame where health
 * equals 0, it sets isGameOver and forces Time.timeScale to 0. GameOverMenu2, PauseMenuScript2 and
 * FruitControllerScript2 read isGameOver.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class HealthScript2 : MonoBehaviour
{
    public Animator camAnim;
    public int health;
    public TextMeshProUGUI HealthObject; 
    public bool isGameOver;
    void Start()
    {
        isGameOver = false;
        HealthObject.SetText(health.ToString());
    }


    void Update()
    {

        if (health == 0)
        {
            isGameOver = true;
            Time.timeScale = 0.0f;
        }



    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Bomb"))
        {
            CameraShake();
            health--;
            HealthObject.SetText(health.ToString());

        }


    }


    IEnumerator ChangeSceneWhenGameOver()
    {
        yield return new WaitForSeconds(2.5f);
        SceneManager.LoadScene(0);
    }

    public void CameraShake()
    {
        camAnim.SetTrigger("BombShake");
    }


}
