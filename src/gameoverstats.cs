/*
 * Writes the PlayerPrefs "score" and "high" floats into the two text labels once, on start.
 */
using UnityEngine;
using UnityEngine.UI;
public class gameoverstats : MonoBehaviour
{
    public Text score;
    public Text high;
    void Start()
    {
        score.text="Score: "+PlayerPrefs.GetFloat("score");
        high.text="Highscore: "+PlayerPrefs.GetFloat("high");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
