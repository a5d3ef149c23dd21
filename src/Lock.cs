using UnityEngine;

/// <summary>
/// Holds an enableDIsablescripts disabled until a key unlocks it.
/// </summary>
public class Lock : MonoBehaviour
{
    enableDIsablescripts scripto;
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        scripto = GetComponent<enableDIsablescripts>();
        // Disabled on start so hover or click cannot toggle the target before unlocking.
        scripto.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnkeyUnlock()
    {
        scripto.enabled = true;
    }
}
