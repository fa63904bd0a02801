/*
 * Each frame moves this object to the x of the object tagged "Playerr" plus 0.2, keeping its own y
 * and z.
 */
using UnityEngine;

public class SirenPosition : MonoBehaviour
{
    Vector3 SirenPos;
    GameObject playerObject;
    void Start()
    {
        playerObject = GameObject.FindGameObjectWithTag("Playerr");
    }

    void Update()
    {
        SirenPos = new Vector3 (playerObject.transform.position.x + 0.2f,
            this.gameObject.transform.position.y, 
            this.gameObject.transform.position.z);
        this.gameObject.transform.position = SirenPos;
        
    }   
}
