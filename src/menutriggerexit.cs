using UnityEngine;
public class menutriggerexit : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Removes any object that leaves this trigger so it does not linger off screen.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other) {
        Destroy(other.gameObject);
    }
}
