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
    }
    
    // Update is called once per frame
    void Update()
    {
        // The anchor uses the current y, so the movement offset is added to the position it has
        // just written.
        fixedPoint = new Vector2(xstart, transform.position.y);
        currentAngle += angularSpeed * Time.deltaTime;
        if(Movement == true)
        {
            Vector2 offset2 = new Vector2(0, Mathf.Sin(currentAngle)) * circleRad;  
            transform.position = fixedPoint + offset2;
        }
        if(Rotation == true)
        {
            Vector2 offset2 = new Vector2(0, Mathf.Sin(currentAngle)) * circleRad;  
            // Rotation adds the sine in degrees each frame, so it swings about the y axis.
            transform.Rotate(new Vector3(0, Mathf.Sin(currentAngle), 0));
        }
        if (scaling == true)
        {
            Vector2 offset2 = new Vector2(0, Mathf.Sin(currentAngle)) * circleRad;  
            // Scale uses the start x and current y plus the offset, not a scale factor.
            transform.localScale = fixedPoint + offset2;
        }
    }
}
