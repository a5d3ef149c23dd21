using UnityEngine;

/// <summary>
/// Power button; tracks its own On/Off and forwards each press to the controller tagged "IPAD".
/// </summary>
public class Ipad : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    public apps app;

   private Ipadcontroller controller;
    void Start()
    {
        controller = GameObject.FindWithTag("IPAD").GetComponent<Ipadcontroller>();
    }

    // Update is called once per frame
    void Update()
    {
        // Re-finds the controller each frame while one exists; once it is null it is never looked
        // up again.
        if (controller != null)
        {
            controller = GameObject.FindWithTag("IPAD").GetComponent<Ipadcontroller>();
        }
        else
        {
            Debug.Log("It's right there you fucking idiot");
        }
    }
    /// <summary>
    /// Relies on app mirroring the controller; QuitIPAD resets it to Off to keep them in step.
    /// </summary>
    public void OnMouseButton()
    {
        if(app  == apps.Off)
        {
            app = apps.On;
            controller.offAndOn();
            Debug.Log("It is On!");
        }
        else if(app == apps.On)
        {
            app = apps.Off;
            controller.offAndOn();
            Debug.Log("It is Off!");
        }
    }
}
