/*
 * Shifts the player along x by the Horizontal axis times speedXY on every frame. Start forces
 * speedXY to 0.16.
 */
using UnityEngine;

public class PlayerMovement2 : MonoBehaviour
{
    public float speedXY;
    private float xVel;
    private float yVel;

    void Start()
    {
        speedXY = 0.16f;
    }

    void Update()
    {
        xVel = Input.GetAxis("Horizontal") * speedXY;
        transform.Translate(xVel,0,0);
    }
}
