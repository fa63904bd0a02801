/*
 * Fires TriggerFalling once, on the 240th Update call. The counter keeps rising afterwards, so it
 * never matches again.
 */
using UnityEngine;

public class FallingSc : MonoBehaviour
{
    public Animator fallingAnimator;
    private int i = 0;
    void Start()
    {
        
    }

    void Update()
    {
        i++;
        if (i == 240)
        {
            PlayFalling();
        }

        
    }
    void PlayFalling()
    {
        fallingAnimator.SetTrigger("TriggerFalling");
    }

}
