using UnityEngine;

/// <summary>
/// Oscillates the object on a sine of an angle growing by angularSpeed per second, as movement,
/// rotation or scale.
/// </summary>
public class WobbleWobble : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    
    public float playerX;
    float xstart;
    float ystart;
    [SerializeField]
    float angularSpeed = 1f;
    [SerializeField]
    float circleRad = 1f;
    Vector2 fixedPoint;
    float currentAngle;
    [SerializeField]
    bool Movement;
    [SerializeField]
    bool Rotation;
    [SerializeField]
    bool scaling;
    void Start()
    {
        xstart = transform.position.x;
        ystart = transform.position.y;
    }
    
    // Update is called once per frame
    void Update()
    {
        // The anchor is the start position, so the movement swings about it.
        fixedPoint = new Vector2(xstart, ystart);
        currentAngle += angularSpeed * Time.deltaTime;
        if(Movement == true)
        {
            Vector2 offset2 = new Vector2(0, Mathf.Sin(currentAngle)) * circleRad;  
            transform.position = fixedPoint + offset2;
        }
        if(Rotation == true)
        {
            // Rotation adds the sine in degrees each frame, so it swings about the y axis.
            transform.Rotate(new Vector3(0, Mathf.Sin(currentAngle), 0));
        }
        if (scaling == true)
        {
            Vector2 offset2 = new Vector2(0, Mathf.Sin(currentAngle)) * circleRad;  
            // Scale pulses about 1 by the same offset.
            transform.localScale = Vector3.one * (1 + offset2.y);
        }
    }
}
