/*
 * Holds the player's health and game-over flag. Each trigger from a "Bomb"-tagged collider fires
 * the camera's "BombShake" trigger, takes one health and refreshes the text. Update sets
 * isGameOver once health equals 0, and FruitControllerScript, GameOverMenu and PauseMenuScript
 * poll that flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class HealthScript : MonoBehaviour
{
    public Animator camAnim;
    public int health;
    public bool isGameOver;
    public TextMeshProUGUI HealthObject;

    void Start()
    {
        isGameOver = false;
        HealthObject.SetText(health.ToString());
    }

    void Update()
    {
        if(health == 0)
        {
            isGameOver = true;
        }
    }

    private void OnTriggerEnter2D(Collider2D other) 
    {
        if(other.CompareTag("Bomb"))
        {
            CameraShake();
            health = health-1;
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
