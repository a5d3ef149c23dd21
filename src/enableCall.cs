using UnityEngine;

/// <summary>
/// Switches the iPad from the app screen to the call screen.
/// </summary>
public class enableCall : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    public GameObject call;
    public GameObject appScreen;
    public GameObject PDA;
    public Ipadcontroller controller;
    void Start()
    {
        controller = PDA.GetComponent<Ipadcontroller>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void EnableCall()
    {
        appScreen.SetActive(false);
        call.SetActive(true);
        // The controller drives screens from IpadState every frame, so the state must change too
        // or the call screen would be hidden again.
        controller.IpadState = 3;
    }
}
