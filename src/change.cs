using UnityEngine;

public class change : MonoBehaviour
{
    public GameObject[] objects;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Expects at least three entries in objects. Each method shows one entry and hides the other
    /// two.
    /// </summary>
    public void harom(){
        
        objects[0].SetActive(true);
        objects[1].SetActive(false);
        objects[2].SetActive(false);
    }
    public void negy(){
        objects[1].SetActive(true);
        objects[0].SetActive(false);
        objects[2].SetActive(false);
    }
    public void kor(){
        objects[2].SetActive(true);
        objects[0].SetActive(false);
        objects[1].SetActive(false);
    }
}
