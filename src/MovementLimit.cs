using UnityEngine;

/// <summary>
/// Shared pan speed and camera bounds for the arrow buttons beneath it.
/// </summary>
public class MovementLimit : MonoBehaviour
{
    [SerializeField]
    [Tooltip("Speed to move cam at")]
    public float MoveSpeed1;
    [SerializeField]
    [Tooltip("Min position the Camera can move")]
    public Vector2 MinPos1;
    [SerializeField]
    [Tooltip("Max position the Camera can move")]
    public Vector2 MaxPos1;

    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
