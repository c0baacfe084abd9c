using UnityEngine;
using UnityEngine.UI;
public class mainmenuscore : MonoBehaviour
{
    public Text high;
    void Start()
    {
        // Reads as 0 until a first point has been scored.
        high.text="Highscore: "+PlayerPrefs.GetFloat("high");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
