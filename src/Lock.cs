using UnityEngine;

/// <summary>
/// Holds an enableDIsablescripts disabled until a key unlocks it.
/// </summary>
public class Lock : MonoBehaviour
{
    enableDIsablescripts toggleScript;
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        toggleScript = GetComponent<enableDIsablescripts>();
        // Disabled on start so hover or click cannot toggle the target before unlocking.
        toggleScript.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnkeyUnlock()
    {
        toggleScript.enabled = true;
    }
}
