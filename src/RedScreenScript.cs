/*
 * Fires the "TriggerIfEventOccurs" trigger on the assigned Animator whenever RedScreenEvent is
 * called.
 */
using UnityEngine;

public class RedScreenScript : MonoBehaviour
{
    public Animator Redscreen;
    public void RedScreenEvent()
    {
        Redscreen.SetTrigger("TriggerIfEventOccurs");
    }
}
