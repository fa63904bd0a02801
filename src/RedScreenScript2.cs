/*
 * RandomEventScript2 calls RedScreenEvent on every event frame to fire this Animator's trigger.
 */
using UnityEngine;

public class RedScreenScript2 : MonoBehaviour
{
    public Animator Redscreen;

    public void RedScreenEvent()
    {
        Redscreen.SetTrigger("TriggerIfEventOccurs");
    }
}
