/*
 * Each frame reads health from HealthScript2 on the same object and swaps the sprite at health 4,
 * 2 and 1. Other values leave the last sprite in place, so at health 3 the health-4 sprite stays.
 */
using UnityEngine;


public class SpriteChangesOnTrigger2 : MonoBehaviour
{
    public SpriteRenderer spriteRender;
    public Sprite bombYedi1;
    public Sprite bombYedi2;
    public Sprite bombYedi3;
    private int playerHealth;



    void Start()
    {

    }


    void Update()
    {
        playerHealth = this.gameObject.GetComponent<HealthScript2>().health;
        if (playerHealth == 4)
        {
            spriteRender.sprite = bombYedi1;
        }
        if (playerHealth == 2)
        {
            spriteRender.sprite = bombYedi2;
        }

        if (playerHealth == 1)
        {
            spriteRender.sprite = bombYedi3;
        }



    }


}
