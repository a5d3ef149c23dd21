using UnityEngine;

/// <summary>
/// Only caches its SpriteRenderer.
/// </summary>
public class Fadein : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created

    SpriteRenderer spriteRenderer;
    Vector4 Colors;
    float timer;
    [SerializeField]
    float maxTImer;
    bool isActive;
    int State;
    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        
        
    }

    // Update is called once per frame
    void Update()
    {
        

    }
}
