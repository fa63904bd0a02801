/*
 * Destroys its own object when its 2D trigger meets a collider tagged "Ground" or "Playerr".
 */
using UnityEngine;

public class FruitTriggeredByGround : MonoBehaviour
{
    void Start()
    {

    }
    
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D other) 
    {
        if(other.tag == "Ground" || other.tag == "Playerr")
        {
            Destroy(this.gameObject);        
        }
    }

}
