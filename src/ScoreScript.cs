/*
 * Counts caught fruit: each trigger with a "Fruit"-tagged collider adds one to score and shows it,
 * and RandomEventScript reads the total.
 */
using UnityEngine;
using TMPro;

public class ScoreScript : MonoBehaviour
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
        if(other.CompareTag("Fruit"))
        {
            score = score + 1;
            ScoreObject.SetText(score.ToString());
        }
    }
}
