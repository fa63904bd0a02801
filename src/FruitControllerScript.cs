/*
 * Spawns falling objects on a frame count while the arrow generator allows it and the game is
 * neither paused nor over. Update reads flags from ArrowInstantiater, the player's HealthScript
 * and RandomEventScript every frame. On every 80th frame it starts FruitGenerator, and while the
 * random event is active it also starts FruitGeneratorWithoutBomb, so both run side by side. Start
 * collects Prefab1 to Prefab8 into one list, and only FruitGenerator spawns its last entry, index
 * 7.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FruitControllerScript : MonoBehaviour
{
    private ArrowInstantiater myArrow;
    private bool myArrowBool;
    /// <summary>
    /// Start adds Prefab1 to Prefab8 in order, so list index n holds Prefab(n+1).
    /// </summary>
    List<GameObject> prefabList = new List<GameObject>();
    public bool FruitGenerateSpeed;
    private int i;
    public GameObject Prefab1;
    public GameObject Prefab2;
    public GameObject Prefab3;
    public GameObject Prefab4;
    public GameObject Prefab5;
    public GameObject Prefab6;
    public GameObject Prefab7;
    public GameObject Prefab8;
    private GameObject SpeedUpObj;
    private RandomEventScript SpeedUpBoolTaken;
    private bool TakenSpeed;
    Vector3 RandomPos;
    Vector3 RandomPos1;

    GameObject gotPlayer;
    HealthScript gotHealthEqZero;
    bool isGameOver;
    void Start()
    {
        // GameObject.Find returns null for a missing name, so these scene objects must exist when
        // Start runs.
        myArrow = GameObject.Find("ArrowGenerator").GetComponent<ArrowInstantiater>();
        gotPlayer = GameObject.Find("player");
        SpeedUpObj = GameObject.Find("RandomEvent");
        SpeedUpBoolTaken = SpeedUpObj.GetComponent<RandomEventScript>();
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
        isGameOver = gotPlayer.GetComponent<HealthScript>().isGameOver;
        TakenSpeed = SpeedUpBoolTaken.isSuitableForRandomEvent;
        // This counts frames, not seconds. At 60 frames per second, i % 80 == 0 comes true about
        // every 1.33 s, and other frame rates change the spawn rate.
        i++;
        RandomPos = new Vector3(Random.Range(-5.7f, 5.7f), 5.0f, 0.0f);
        FruitGenerateSpeed = (i % 80 == 0);
        if (PauseMenuScript.GameIsPaused == false && isGameOver == false)
        {
            if ((myArrowBool == true) && (FruitGenerateSpeed == true))
            {
                StartCoroutine("FruitGenerator");
            }
        }
        if (PauseMenuScript.GameIsPaused == false && isGameOver == false)
        {
            if ((myArrowBool == true) && (FruitGenerateSpeed == true))
            {
                if (TakenSpeed == true)
                {
                    StartCoroutine("FruitGeneratorWithoutBomb");
                }
            }
        }
    }


    IEnumerator FruitGenerator()
    {
        // Random.Range with ints excludes the upper bound, so this picks an index from 0 to 6 and
        // never the last prefab.
        int prefabIndex = Random.Range(0, 7);
        Instantiate(prefabList[prefabIndex], RandomPos, Quaternion.identity);
        yield return new WaitForSeconds(0.1f);
        prefabIndex = 7;
        // Update rewrites the RandomPos field every frame, so after the wait this second spawn
        // uses the newest random x, not the first spawn's.
        Instantiate(prefabList[prefabIndex], RandomPos, Quaternion.identity);
    }

    IEnumerator FruitGeneratorWithoutBomb()
    {
        int prefabIndex = Random.Range(0, 7);
        // WaitForSeconds counts scaled time, so the gaps pass faster in real time at the random
        // event's 1.6 time scale. The six spawns end 3.4 s of game time after the start, and the
        // first index is picked before this wait.
        yield return new WaitForSeconds(1.0f);
        // Overlapping runs share the RandomPos1 field.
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
}
