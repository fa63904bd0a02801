/*
 * Runs a timed event once the player's ScoreScript2 score reaches 5. For 421 frames it fires the
 * red-screen trigger, sets isSuitableForRandomEvent, runs time at 1.6 and spawns one Siren2 clone
 * that follows the player's x. After that it destroys the clone, clears the flag and restores a
 * time scale of 1 on each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RandomEventScript2 : MonoBehaviour
{
    private int sec;
    public bool isSuitableForRandomEvent;
    private int newScore;
    private ScoreScript2 newScoreIndexer;
    private GameObject playerObject;
    public GameObject Siren2;
    private Vector3 sirenPos;
    private Vector3 sirenFollowingPos;
    private bool readyToFollow;
    private bool SirenUretilsin;
    private int i = 0;
    private int j = 1;

    private GameObject RedScreenObj;
    private RedScreenScript2 GotRedScreen;

    void Start()
    {
        RedScreenObj = GameObject.FindGameObjectWithTag("AnimObj");
        GotRedScreen = RedScreenObj.GetComponent<RedScreenScript2>();

        readyToFollow = false;
        isSuitableForRandomEvent = false;
        playerObject = GameObject.FindGameObjectWithTag("Playerr");
        newScoreIndexer = playerObject.GetComponent<ScoreScript2>();





    }

    // Update is called once per frame
    void Update()
    {

        sirenFollowingPos = new Vector3(playerObject.transform.position.x + 0.2f, sirenPos.y, sirenPos.z);
        newScore = newScoreIndexer.score;

        // sec starts at 0 and rises once per event frame, so this branch runs for sec 0 to 420,
        // which is 421 frames, and the else branch takes over at 421.
        if (newScore >= 5 && sec <= 420)
        {
            sec++;
            GotRedScreen.RedScreenEvent();
            isSuitableForRandomEvent = true;
            SirenUretilsin = true;
            // A time scale of 1.6 speeds up physics and timers by 60 percent for the event; a time scale
            // of 0 (pause or game over) is left in place.
            Time.timeScale = Time.timeScale == 0f ? 0f : 1.6f;
            // i starts one below j and is raised after the call, so the spawn happens on the first
            // event frame only.
            if (i < j)
            {
                GenerateSiren2();
                i++;
            }
            if (readyToFollow == true)
            {
                Siren2.transform.position = sirenFollowingPos;
            }
        }
        else if (sec > 420)
        {
            Destroy(Siren2);
            isSuitableForRandomEvent = false;
            Time.timeScale = Time.timeScale == 0f ? 0f : 1f;

        }
    }

    public void GenerateSiren2()
    {
        if (SirenUretilsin)
        {
            sirenPos.x = playerObject.transform.position.x + 0.2f;
            sirenPos.y = sirenPos.y - 0.3f;
            // The field is replaced by the clone, so later moves and the Destroy act on the scene
            // copy. sirenPos starts at zero, so the clone sits at y = -0.3.
            Siren2 = Instantiate(Siren2, sirenPos, Quaternion.identity);
            readyToFollow = true;
            SirenUretilsin = false; /*yeniden spawnlanmaya çalýþmasýn diye*/
        }
    }
}
