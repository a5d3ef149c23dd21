using UnityEngine;

/// <summary>
/// Parents this object to the main camera so it moves with panning.
/// </summary>
public class PinObject : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    GameObject cam;
    void Start()
    {
        cam = GameObject.FindWithTag("MainCamera");
        transform.parent = cam.transform;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
