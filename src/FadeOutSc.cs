/*
 * Makes the image fully opaque, then fades it to transparent over four seconds of scaled time.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadeOutSc : MonoBehaviour
{
    public Image myImage;

    void Start()
    {
        myImage.canvasRenderer.SetAlpha(1.0f);
        FadeOut();
    }


    void FadeOut()
    {
        myImage.CrossFadeAlpha(0.0f, 4f, false);
    }
}
