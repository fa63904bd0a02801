/*
 * Loads the scene named Hard. The parameter is overwritten first, so the value passed in has no
 * effect.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HardScene : MonoBehaviour
{
    public void ChangeToHard(string scenename)
    {
        scenename = "Hard";
        SceneManager.LoadScene(scenename);
    }
}
