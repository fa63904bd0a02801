/*
 * Keeps a single instance alive across scene loads. Awake destroys the GameObject of any second
 * copy, while the first copy calls DontDestroyOnLoad and is returned by Instance.
 */
using UnityEngine;

public class BGSoundScript : MonoBehaviour
{
    void Start()
    {

    }

    public static BGSoundScript Instance
    {
        get { return instance; }
    }

    private static BGSoundScript instance = null;

    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        else
        {
            instance = this;
        }
        DontDestroyOnLoad(this.gameObject);
    }

    void Update()
    {

    }
}
