/*
 * Spawns three arrow prefabs in a row at y = 3.69 (x = -2.31, 0 and 2.31) and keeps each clone's
 * Animator. For frames 1 to 300, Update fires the three triggers and holds
 * isSuitableForFruitGenerating false. From frame 301 on, it destroys the clones and sets the flag
 * true. FruitControllerScript2 reads this flag from the object named ArrowGenerator and spawns
 * nothing until it turns true.
 */
using UnityEngine;

public class ArrowInstantiater2 : MonoBehaviour
{
    public GameObject myArrow1;
    public GameObject myArrow2;
    public GameObject myArrow3;
    private Vector3 ArrowPos1;
    private Vector3 ArrowPos2;
    private Vector3 ArrowPos3;
    private GameObject clone1;
    private GameObject clone2;
    private GameObject clone3;
    public bool isSuitableForFruitGenerating;

    private int i = 0;

    private Animator anim1;
    private Animator anim2;
    private Animator anim3;


    void Start()
    {

        ArrowPos1 = new Vector3(-2.31f, 3.69f, 0.0f);
        clone1 = Instantiate(myArrow1, ArrowPos1, Quaternion.identity);

        ArrowPos2 = new Vector3(0.0f, 3.69f, 0.0f);
        clone2 = Instantiate(myArrow2, ArrowPos2, Quaternion.identity);

        ArrowPos3 = new Vector3(2.31f, 3.69f, 0.0f);
        clone3 = Instantiate(myArrow3, ArrowPos3, Quaternion.identity);

        anim1 = clone1.GetComponent<Animator>();
        anim2 = clone2.GetComponent<Animator>();
        anim3 = clone3.GetComponent<Animator>();

    }

    void Update()
    {
        j++;
        i++;

        // i is raised before this test, so the first Update sees 1, and the 301st is the first to
        // take the else branch.
        if (i <= 300)
        {
            isSuitableForFruitGenerating = false;
            PlayArrowAnim();
        }

        else
        {
            Destroy(clone1);
            Destroy(clone2);
            Destroy(clone3);
            isSuitableForFruitGenerating = true;
        }

        Debug.Log(isSuitableForFruitGenerating);


    }

    private void PlayArrowAnim()
    {
        anim1.SetTrigger("TriggerArrowAnim");
        anim2.SetTrigger("TriggerArrowAnim2");
        anim3.SetTrigger("TriggerArrowAnim3");
    }

    private int j = 1;
}
