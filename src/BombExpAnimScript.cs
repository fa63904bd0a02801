/*
 * Start finds the Animator on the object tagged ExplosionAnimObj. When a Playerr-tagged collider
 * enters this trigger, that animator's object is moved to this object's position and its
 * BombExplosion trigger is fired.
 */
using UnityEngine;

public class BombExpAnimScript : MonoBehaviour
{
    private Animator expAnim;
    private GameObject animIndexer;
    private bool isExploding;

    private void Start()
    {
        isExploding = false;
        animIndexer = GameObject.FindGameObjectWithTag("ExplosionAnimObj");
        expAnim = animIndexer.GetComponent<Animator>();
    }

    private void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if(col.tag == "Playerr")
        {
            isExploding = true;
            expAnim.transform.position = gameObject.transform.position;
            expAnim.SetTrigger("BombExplosion");
            isExploding = false;
        }
    }
}
