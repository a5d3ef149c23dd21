using UnityEngine;

/// <summary>
/// Number zone on the dial; its sprite is hidden on start and numberID is the digit it enters.
/// </summary>
public class DialHitBox : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    SpriteRenderer Rendy;
    public int numberID;
    DIal FUck_you_unity;
    void Start()
    {
        
        Rendy = GetComponent<SpriteRenderer>();
        Rendy.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
