using UnityEngine;
using UnityEngine.SceneManagement;
public class trigger : MonoBehaviour
{
    public int pont;
    public spawn pontozas;
  public move move;
    void Awake() {
        pontozas=GetComponent<spawn>();
    }
        // Start is called before the first frame update
        void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The lookup is repeated every frame, so the object named "spawn" must exist in the scene.
        pontozas= GameObject.Find("spawn").GetComponent<spawn>();
    }

    private void OnTriggerEnter2D(Collider2D other) {
        // Destroy takes effect at the end of the frame, so the tag can still be read below.
        Destroy(other.gameObject);
        // A shape whose tag matches this selector scores a point. Any other shape ends the game.
        if (other.tag==tag)
        {
            pontozas.pont();
        }
        else
        {
            SceneManager.LoadScene("gameover");
        }
    }
}
