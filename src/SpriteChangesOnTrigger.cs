/*
 * Each frame reads health from the HealthScript on the same object and swaps the sprite at health
 * 4, 2 and 1. Other values, such as 3, keep the last sprite set.
 */
using UnityEngine;

public class SpriteChangesOnTrigger : MonoBehaviour
{
    public SpriteRenderer spriteRender;

    public Sprite bombYedi1;
    public Sprite bombYedi2;
    public Sprite bombYedi3;

    int playerHealth;

    void Start()
    {
        
    }

    void Update()
    {
        playerHealth = this.gameObject.GetComponent<HealthScript>().health;
        if(playerHealth == 4)
        {
            spriteRender.sprite = bombYedi1;
        }
        if(playerHealth == 2)
        {
            spriteRender.sprite = bombYedi2;
        }
        if(playerHealth == 1)
        {
            spriteRender.sprite = bombYedi3;
        }
    }
}
