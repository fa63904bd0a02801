/*
 * Fires TriggerFruit once, on the 305th Update call. Later frames never match again.
 */
using UnityEngine;

public class FruitSc : MonoBehaviour
{
    public Animator fruitAnimator;
    private int i = 0;
    void Start()
    {        

    }

    
    void Update()
    {
        i++;
        if (i == 305)
        {
            PlayFruit();
        }

    }

    void PlayFruit()
    {
        fruitAnimator.SetTrigger("TriggerFruit");
    }
}
