/*
 * Spawns a random karaks prefab on a coroutine that restarts itself, shortening the wait once
 * pontok passes set bands. pont adds a point, plays a sound, saves the score, raises "high" if it
 * is beaten, spawns an effect and updates the label.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class spawn : MonoBehaviour
{
    public GameObject effect;
    public GameObject[] karaks;
    public float  pontok;
    public Text score;
    public AudioSource AudioSource;
    public GameObject alapcancv;
    public GameObject gameovercanc;
    public float timebtwspawn;
    public bool isgame=true;
    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.SetFloat("score",pontok);
        StartCoroutine(spawning());
    }

    // Update is called once per frame
    void Update()
    {
        // The bounds are exclusive, so a score of exactly 100 or 150 matches no branch and keeps
        // the previous interval.
        if(pontok>50 && pontok<100){
            timebtwspawn=1.3f;
        }
        else if (pontok>100 && pontok<150)
        {
            timebtwspawn=1.3f;
        }
        else if (pontok>150 && pontok<200)
        {
            timebtwspawn=1.1f;
        }
    }
    public void pont(){
        pontok+=1;
        AudioSource.Play();
        PlayerPrefs.SetFloat("score",pontok);
       if (PlayerPrefs.GetFloat("score")>PlayerPrefs.GetFloat("high"))
       {
           PlayerPrefs.SetFloat("high",PlayerPrefs.GetFloat("score"));
       }
        Instantiate(effect,transform.position,Quaternion.identity);
        score.text=pontok.ToString();
    }

    IEnumerator spawning()
    {
        yield return new WaitForSeconds(timebtwspawn);
        // The integer Range(0,3) returns 0, 1 or 2, so karaks must hold at least three prefabs.
        int rand=Random.Range(0,3);
        Instantiate(karaks[rand],transform.position,Quaternion.identity);
        StartCoroutine(spawning());
       
        
    }
}
