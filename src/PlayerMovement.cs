/*
 * Start forces speedXY to 0.16 and time scale to 1. Each frame then shifts the object sideways by
 * the Horizontal axis times speedXY.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public float speedXY;
    float xVel;
    float yVel;

    void Start()
    {
        speedXY = 0.16f;
        Time.timeScale = 1f;
    }

    void Update()
    {
        xVel = Input.GetAxis("Horizontal") * speedXY;
        transform.Translate(xVel, 0, 0);
    }
}
