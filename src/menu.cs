using UnityEngine;
using UnityEngine.SceneManagement;
public class menu : MonoBehaviour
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
    /// Scene names must match the build settings or loading fails.
    /// </summary>
    public void restart(){
        SceneManager.LoadScene("SampleScene");
    }
    public void main(){
        SceneManager.LoadScene("menu");
    }
    public void exit(){
        // Has no effect in the editor.
        Application.Quit();
    }
}
