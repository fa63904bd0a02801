/*
 * Adds one to score and updates the text for each Fruit-tagged collider entering this trigger.
 * RandomEventScript2 reads score and starts its event at 5.
 */
using UnityEngine;
using TMPro;

public class ScoreScript2 : MonoBehaviour
{
    public int score;
    public TextMeshProUGUI ScoreObject;

    void Start()
    {
        score = 0;       
    }

    void Update()
    {
       
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Fruit"))
        {
            score++;
            ScoreObject.SetText(score.ToString());
        }

        
    }




}
