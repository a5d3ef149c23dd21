using UnityEngine;
using UnityEngine.SceneManagement;

public class StartButtons : MonoBehaviour
{
    [SerializeField] string SceneToGoTo;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void StartButton()
    {
        SceneManager.LoadScene(SceneToGoTo);
    }
    public void QuitButton()
    {
        // Application.Quit has no effect in the editor.
        Application.Quit();
    }
    /// <summary>
    /// OnMouseDown needs a collider on this object, and it loads the same scene as StartButton.
    /// </summary>
    private void OnMouseDown()
    {
        SceneManager.LoadScene(SceneToGoTo);
    }
}
