using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads SceneTOgOTO after MaxTimer seconds or on a left click, whichever comes first.
/// </summary>
public class CustsceneTImer : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    [SerializeField]
    float MaxTimer;
    float timer;
    [SerializeField]
    string SceneTOgOTO;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        if(timer >= MaxTimer)
        {
            SceneManager.LoadScene(SceneTOgOTO);
        }
        if (Input.GetMouseButtonDown(0))
            SceneManager.LoadScene(SceneTOgOTO);
    }
}
