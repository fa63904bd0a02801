/*
 * Loads the scene at build index 1 on the 500th Update call, so the wait is measured in frames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GoToMain : MonoBehaviour
{
    private int i = 0;

    void Start()
    {
        
    }


    void Update()
    {
        i++;
        if (i == 500)
        {
            SceneManager.LoadScene(1);

        }
    }
}
