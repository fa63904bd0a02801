/*
 * Spawns falling objects from eight prefabs at a random x from -5.7 to 5.7 and y = 5. On every
 * 80th frame it starts FruitGenerator, provided PauseMenuScript2 is not paused, HealthScript2
 * reports no game over and ArrowInstantiater2's arrows are done. During a RandomEventScript2 event
 * it also starts FruitGeneratorWithoutBomb, which adds six more spawns. A new coroutine starts on
 * each such frame whether or not earlier ones have finished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class FruitControllerScript2 : MonoBehaviour
{
    private ArrowInstantiater2 myArrow;
    private bool myArrowBool;
    public bool FruitGenerateSpeed;

    private int i = 0;

    public GameObject Prefab1;
    public GameObject Prefab2;
    public GameObject Prefab3;
    public GameObject Prefab4;
    public GameObject Prefab5;
    public GameObject Prefab6;
    public GameObject Prefab7;
    public GameObject Prefab8;





    private GameObject SpeedUpObj;
    private RandomEventScript2 SpeedUpBoolTaken;
    private bool TakenSpeed;

    private Vector3 RandomPos;
    private Vector3 RandomPos1;

    private GameObject gotPlayer;
    private HealthScript gotHealthEqZero;

    private bool isGameOver;

    void Start()
    {
        myArrow = GameObject.Find("ArrowGenerator").GetComponent<ArrowInstantiater2>();

        gotPlayer = GameObject.Find("player");
        

        SpeedUpObj = GameObject.Find("RandomEvent");
        SpeedUpBoolTaken = SpeedUpObj.GetComponent<RandomEventScript2>();

        // Index n holds Prefab(n+1). The coroutines pick 0 to 6 at random and use 7 by number, so
        // Prefab8 is placed only through that fixed index.
        prefabList.Add(Prefab1);
        prefabList.Add(Prefab2);
        prefabList.Add(Prefab3);
        prefabList.Add(Prefab4);
        prefabList.Add(Prefab5);
        prefabList.Add(Prefab6);
        prefabList.Add(Prefab7);
        prefabList.Add(Prefab8);

       
    }

    void Update()
    {
        myArrowBool = myArrow.isSuitableForFruitGenerating;

        isGameOver = gotPlayer.GetComponent<HealthScript2>().isGameOver;
        TakenSpeed = SpeedUpBoolTaken.isSuitableForRandomEvent;


        i++;
        // This is rewritten every frame, spawning or not, and FruitGenerator reads the field again
        // after its wait.
        RandomPos = new Vector3(Random.Range(-5.7f, 5.7f), 5.0f, 0.0f);

        // This is true on frames 80, 160, 240 and so on. i also counts while the game is paused or
        // over, so gated frames are simply skipped.
        FruitGenerateSpeed = (i % 80 == 0);

        if (PauseMenuScript2.GameIsPaused == false && isGameOver == false && myArrowBool == true && FruitGenerateSpeed)
        {
            // The coroutines are started by name, so renaming either one needs these strings
            // changed too.
            StartCoroutine("FruitGenerator");

            if (TakenSpeed)
            {
                StartCoroutine("FruitGeneratorWithoutBomb");
            }
        }

        

    }

    IEnumerator FruitGenerator()
    {


        // The int overload of Random.Range excludes its upper bound, so this gives 0 to 6.
        int prefabIndex = Random.Range(0, 7);
        Instantiate(prefabList[prefabIndex], RandomPos, Quaternion.identity);
        yield return new WaitForSeconds(0.1f);

        // By now RandomPos holds a newer position written by Update, so this copy usually lands
        // away from the first object.
        prefabIndex = 7;
        Instantiate(prefabList[prefabIndex], RandomPos, Quaternion.identity);
        RandomPos = new Vector3(Random.Range(-5.7f, 5.7f), 5.0f, 0.0f);
        Instantiate(prefabList[prefabIndex], RandomPos, Quaternion.identity);
        yield return new WaitForSeconds(0.1f);

    }

    IEnumerator FruitGeneratorWithoutBomb()
    {
        int prefabIndex = Random.Range(0, 7);

       

        // The waits use scaled time. The six spawns land 1, 1.5, 2, 2.5, 2.9 and 3.4 s in, which
        // at the event's time scale of 1.6 puts the last one at about 2.1 real seconds. At a time
        // scale of 0 they stall.
        yield return new WaitForSeconds(1);

        RandomPos1 = new Vector3(Random.Range(-5.7f, 5.7f), 5.0f, 0.0f);
        Instantiate(prefabList[prefabIndex], RandomPos1, Quaternion.identity);
        yield return new WaitForSeconds(0.5f);
        RandomPos1 = new Vector3(Random.Range(-5.7f, 5.7f), 5.0f, 0.0f);
        prefabIndex = Random.Range(0, 7);
        Instantiate(prefabList[prefabIndex], RandomPos1, Quaternion.identity);
        yield return new WaitForSeconds(0.5f);
        RandomPos1 = new Vector3(Random.Range(-5.7f, 5.7f), 5.0f, 0.0f);
        prefabIndex = Random.Range(0, 7);
        Instantiate(prefabList[prefabIndex], RandomPos1, Quaternion.identity);
        yield return new WaitForSeconds(0.5f);
        RandomPos1 = new Vector3(Random.Range(-5.7f, 5.7f), 5.0f, 0.0f);
        prefabIndex = Random.Range(0, 7);
        Instantiate(prefabList[prefabIndex], RandomPos1, Quaternion.identity);
        yield return new WaitForSeconds(0.4f);
        RandomPos1 = new Vector3(Random.Range(-5.7f, 5.7f), 5.0f, 0.0f);
        prefabIndex = Random.Range(0, 7);
        Instantiate(prefabList[prefabIndex], RandomPos1, Quaternion.identity);
        yield return new WaitForSeconds(0.5f);
        RandomPos1 = new Vector3(Random.Range(-5.7f, 5.7f), 5.0f, 0.0f);
        prefabIndex = Random.Range(0, 7);
        Instantiate(prefabList[prefabIndex], RandomPos1, Quaternion.identity);
        yield return new WaitForSeconds(0.5f);

    }

    IEnumerator delay()
    {
        yield return new WaitForSeconds(0.3f);
    }
    private List<GameObject> prefabList = new List<GameObject>();

}
