/*
 * Swaps the sky and ground sprites and fires NightTrigger at Update counts 600, 1803, 3003, 4203
 * and 5403. The later counts are 1200 apart and fall between DayScript's 1200, 2400, 3600 and
 * 4800. At count 600 it also sets the sky color.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NightScript : MonoBehaviour
{
    private Animator NightAnim;
    private int i = 0;

    public float minimum = 0.0f;
    public float maximum = 1.0f;
    public float duration = 5.0f;
    private float startTime;
    public SpriteRenderer sky;
    public SpriteRenderer ground;
    public Sprite skySp;
    public Sprite groundSp;

    void Start()
    {
        
        startTime = Time.time;
        NightAnim = GetComponent<Animator>();
    }

    void Update()
    {

        // Mathf.SmoothStep clamps t to 0..1, so t = 10 returns maximum, and with the defaults the
        // alpha set below is 1, which is opaque white.
        float t = 10;
        i++;

        if (i == 600)
        {
            sky.color = new Color(1f, 1f, 1f, Mathf.SmoothStep(minimum, maximum, t));
            PlayNightAnim();
            sky.sprite = skySp;
            ground.sprite = groundSp;
        }

        if (i == 1803)
        {
            sky.sprite = skySp;
            ground.sprite = groundSp;
            PlayNightAnim();
        }

        if (i == 3003)
        {
            sky.sprite = skySp;
            ground.sprite = groundSp;
            PlayNightAnim();
        }


        if (i == 4203)
        {
            sky.sprite = skySp;
            ground.sprite = groundSp;
            PlayNightAnim();
        }

        if (i == 5403)
        {
            sky.sprite = skySp;
            ground.sprite = groundSp;
            PlayNightAnim();
        }
    }

    private void PlayNightAnim()
    {
        NightAnim.SetTrigger("NightTrigger");
    }
}
