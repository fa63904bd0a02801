/*
 * Runs a one-time event once the player's score reaches 5. For 421 frames it fires the red screen,
 * shows animobj, raises isSuitableForRandomEvent for FruitControllerScript and sets time scale to
 * 1.6. On the first of those frames it spawns a siren, which then follows the player's x. After
 * that, every frame destroys the siren, clears the flag and restores time scale 1.
 */
using UnityEngine;

public class RandomEventScript : MonoBehaviour
{
    private int sec;
    public Animator Redscreen;
    public bool isSuitableForRandomEvent;
    private int newScore;
    private ScoreScript newScoreIndexer;
    private GameObject playerObject;
    public GameObject Siren;
    Vector3 sirenPos;
    Vector3 sirenFollowingPos;
    private bool readyToFollow;
    private bool SirenUretilsin;
    private int i;
    int j = 1;
    GameObject RedScreenObj;
    RedScreenScript GotRedScreen;
    public GameObject animobj;
    void Start()
    {
        RedScreenObj = GameObject.FindGameObjectWithTag("AnimObj");
        GotRedScreen = RedScreenObj.GetComponent<RedScreenScript>();
        readyToFollow = false;
        isSuitableForRandomEvent = false;
        playerObject = GameObject.FindGameObjectWithTag("Playerr");
        newScoreIndexer = playerObject.GetComponent<ScoreScript>();
    }

    void Update()
    {
        sirenFollowingPos = new Vector3(playerObject.transform.position.x + 0.2f,
            sirenPos.y, sirenPos.z);
        newScore = newScoreIndexer.score;
        // sec counts Update calls, which keep running at time scale 0, so paused frames also use
        // up the 421.
        if(newScore >= 5 && sec <= 420)
        {
            sec = sec + 1;
            GotRedScreen.RedScreenEvent();
            animobj.SetActive(true);
            isSuitableForRandomEvent = true;
            SirenUretilsin = true;
            // A time scale of 0 (pause) is left in place.
            Time.timeScale = Time.timeScale == 0f ? 0f : 1.6f;
            if(i < j)
            {
                GenerateSiren();
                i = i + 1;
            }    
            if(readyToFollow == true)
            {
                Siren.transform.position = sirenFollowingPos;
            }          
        }
        else if(sec > 420)
        {
            Destroy(Siren);
            isSuitableForRandomEvent = false;
            Time.timeScale = Time.timeScale == 0f ? 0f : 1f;
        }  
    }
    public void GenerateSiren()
    {
        if(SirenUretilsin == true)
        {
            // sirenPos starts as the zero vector, so the first call puts the siren at y -0.3, and
            // the follow position keeps that y and z.
            sirenPos.x = playerObject.transform.position.x + 0.2f;
            sirenPos.y = sirenPos.y - 0.3f;
            // Siren now refers to the new instance, which is what the later Destroy removes.
            Siren = Instantiate(Siren, sirenPos, Quaternion.identity);  
            readyToFollow = true;
            SirenUretilsin = false;
        }
    }
}
