/*
 * Reads isSuitableForRandomEvent every frame from the RandomEventScript on the object named
 * RandomEvent. The first time the flag is true, it shows LeftTxt and fires the fruit-rain trigger
 * once. After a short delay it counts sec down by one per frame and shows sec / 60 at each
 * multiple of 60. While the flag is false, all three text objects are hidden.
 */
using TMPro;
using UnityEngine;

public class EventTextController : MonoBehaviour
{
    private int timeCounter;
    private int sec = 420;
    private int sec2;
    private Animator myFruitRainAnim;
    private bool IteratorBool;


    private GameObject SpeedUpObj;
    private RandomEventScript SpeedUpBoolTaken;
    private bool TakenSpeed;

    public GameObject LeftTxt;
    public GameObject LeftTxtText;

    public TextMeshProUGUI EventLeftSec;
    public GameObject EventLeftSecObj;

    private int i = 0;


    void Start()
    {
        IteratorBool = true;
        myFruitRainAnim = GetComponentInChildren<Animator>();

        SpeedUpObj =  GameObject.Find("RandomEvent");
        SpeedUpBoolTaken = SpeedUpObj.GetComponent<RandomEventScript>();
    }

    void Update()
    {
        i++;

        TakenSpeed = SpeedUpBoolTaken.isSuitableForRandomEvent;

        if (TakenSpeed && IteratorBool)
        {
            LeftTxt.SetActive(true);
            PlayFruitRain();
            IteratorBool = false;            
            // Setting i to 42 holds the countdown until i reaches 80, which is 38 frames later.
            i =42;
        }

        if (IteratorBool == false && i >= 80 && TakenSpeed)
        {
            timeCounter++;
            sec--;
            LeftTxtText.SetActive(true);
            EventLeftSecObj.SetActive(true);
            // Starting from 420, the label first changes at sec 360, showing 6, and last at sec 0,
            // showing 0. Negative multiples such as -60 are kept out by the sec >= 0 test.
            if (sec % 60 == 0 && sec >=0)
            {
                sec2 = (sec / 60);
                EventLeftSec.text = sec2.ToString();
            }
        }

        if(TakenSpeed == false)
        {
            LeftTxtText.SetActive(false);
            LeftTxt.SetActive(false);
            EventLeftSecObj.SetActive(false);
        }
    }
    private void PlayFruitRain()
    {
        myFruitRainAnim.SetTrigger("TriggerFruitRain");
    }
    private void PlayIdleFruit()
    {
        myFruitRainAnim.SetTrigger("TriggerIdle");
    }
}
