/*
 * Fires TriggerGameOverAnim on the assigned Animator. GameOverMenu2 calls it once at game over.
 */
using UnityEngine;

public class GameOverTxtAnimScript : MonoBehaviour
{
    public Animator myGameOverAnimator;
    public void PlayGameOverAnim()
    {
        myGameOverAnimator.SetTrigger("TriggerGameOverAnim");
    }
}
