/*
 * Each frame sets this object's x to the Playerr-tagged object's x plus 0.2 and keeps its own y
 * and z, so it follows the player sideways only.
 */
using UnityEngine;

public class SirenPosition2 : MonoBehaviour
{
    private GameObject playerObject;
    private Vector3 SirenPos;
    
    void Start()
    {
        playerObject = GameObject.FindGameObjectWithTag("Playerr");
    }

    
    void Update()
    {
        SirenPos = new Vector3(playerObject.transform.position.x +0.2f, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
        this.gameObject.transform.position = SirenPos;
    }
}
