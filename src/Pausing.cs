using UnityEngine;
using UnityEngine.SceneManagement;


public class Pausing : MonoBehaviour
{
public bool isPaused;
[SerializeField] GameObject PauseObject;
public KeyCode PauseKey;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {if (Input.GetKeyDown(UnityEngine.KeyCode.Escape)){
        
        if(!isPaused){
            //if its not paused set time scale to 0 and pause object will be activated
            PauseGame();
        }else{
            //if is paused set time scale to 1 and pause object will be not activated
            UnpauseGame();
        }        
    }
    
    }
    
    /// <summary>
    /// A time scale of 0 freezes FixedUpdate and scaled time, which also stops the frame countdowns
    /// in Hotbar and Item.
    /// </summary>
    public void PauseGame(){
        Time.timeScale = 0;
        isPaused = true;
        PauseObject.SetActive(true);
    }
    public void UnpauseGame(){
        Time.timeScale = 1;
        isPaused = false;
        PauseObject.SetActive(false);
    }
    public void TitleMenu(){
        Time.timeScale = 1;
        SceneManager.LoadScene("StartMenu");
    }
}
