/*
 * Loads the scene named Medium. The parameter is overwritten first, so the value passed in has no
 * effect.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MediumScene : MonoBehaviour
{
    public void ChangeToMedium(string scenename)
    {
        scenename = "Medium";
        SceneManager.LoadScene(scenename);
    }
}
