/*
 * Puts skySp and groundSp on the sky and ground renderers and fires DayTrigger on the first
 * Update, then again at counts 1200, 2400, 3600 and 4800. After 4800 it only keeps counting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DayScript : MonoBehaviour
{
    private Animator DayAnim;
    private int j = 0;
    public SpriteRenderer sky;
    public SpriteRenderer ground;
    public Sprite skySp;
    public Sprite groundSp;


    void Start()
    {   

        DayAnim = GetComponent<Animator>();
    }

    void Update()
    {
        // This test comes before the increment, so it matches only the first Update. The later
        // tests follow the increment, so j == 1200 matches the 1200th Update.
        if (j == 0)
        {
            sky.sprite = skySp;
            ground.sprite = groundSp;
            PlayDayAnim();
        }

        j++;

        if (j == 1200)
        {
            sky.sprite = skySp;
            ground.sprite = groundSp;
            PlayDayAnim();
        }

        if (j == 2400)
        {
            sky.sprite = skySp;
            ground.sprite = groundSp;
            PlayDayAnim();
        }

        if (j == 3600)
        {
            sky.sprite = skySp;
            ground.sprite = groundSp;
            PlayDayAnim();
        }

        if (j == 4800)
        {
            sky.sprite = skySp;
            ground.sprite = groundSp;
            PlayDayAnim();
        }
    }

    private void PlayDayAnim()
    {
        DayAnim.SetTrigger("DayTrigger");
    }

}
