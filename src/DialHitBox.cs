using UnityEngine;

/// <summary>
/// Number zone on the dial; its sprite is hidden on start and numberID is the digit it enters.
/// </summary>
public class DialHitBox : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    SpriteRenderer spriteRenderer;
    public int numberID;
    DIal dial;
    void Start()
    {
        
        spriteRenderer = GetComponent<SpriteRenderer>();
        spriteRenderer.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
