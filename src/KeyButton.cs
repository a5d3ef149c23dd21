using UnityEngine;

/// <summary>
/// Keypad button passing its KeyId to the KeyCode entry.
/// </summary>
public class KeyButton : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    public int KeyId;
    [SerializeField]
    KeyCode KeyCode;
    AudioSource audioSource;
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void SendKeyId()
    {
        // tempkey must be set before UpdateCode, which reads it.
        KeyCode.tempkey = KeyId;
        KeyCode.UpdateCode();
        audioSource.Play();
    }
}
