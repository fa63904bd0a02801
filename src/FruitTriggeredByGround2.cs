/*
 * Destroys its own GameObject as soon as it touches a collider tagged Ground or Playerr.
 */
using UnityEngine;

public class FruitTriggeredByGround2 : MonoBehaviour
{


    void Start()
    {

    }


    void Update()
    {

    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Ground" || other.tag == "Playerr")
        {
            Destroy(this.gameObject);
        }
    }
}
