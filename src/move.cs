/*
 * Shrinks its object every frame at a rate that rises with spawn's score, and destroys it when its
 * x-scale reaches -6 or gameover is called.
 */
using UnityEngine;

public class move : MonoBehaviour
{
    public float speed;
    public float currentspeed;
    public spawn spawn;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.localScale+=new Vector3(-currentspeed*Time.deltaTime,-currentspeed*Time.deltaTime);
        // With speed 1 and pontok 200, this gives 3, which takes effect on the next frame.
        currentspeed=speed+GameObject.Find("spawn").GetComponent<spawn>().pontok/100;
    if (transform.localScale.x<=-6)
    {
        Destroy(gameObject);
    }
    }
    public void gameover(){
        Destroy(gameObject);
    }
}
