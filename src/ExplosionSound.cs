/*
 * Plays triggerSound once, at a volume scale of 0.15, on this object's AudioSource whenever a
 * Bomb-tagged collider enters its trigger.
 */
using UnityEngine;

public class ExplosionSound : MonoBehaviour
{
    public AudioClip triggerSound;
    AudioSource audioSource;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D other1)
    {
        if (other1.tag == "Bomb")
        {
            audioSource.PlayOneShot(triggerSound, 0.15F);
        }

    }
}
