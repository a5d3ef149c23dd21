/*
 * While the pointer is over this button, moves the assigned camera one way each frame, at the
 * speed of the MovementLimit on this object or a parent, until it reaches that limit's bounds.
 */
using UnityEngine;

public class Movementtest : MonoBehaviour
{
    float MoveSpeed;
    [SerializeField]
    [Tooltip("The cam")]
    GameObject Camera;
    [SerializeField]
    [Tooltip("left=0 right=1 up=2 down=3")]
    int ButtonDirec;
    Vector2 MinPos;
    Vector2 MaxPos;
    MovementLimit limiter;
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        limiter = GetComponentInParent<MovementLimit>();
        
    }

    // Update is called once per frame
    void Update()
    {
        // Copied every frame, so changes to the MovementLimit take effect on the next frame.
        MinPos = limiter.MinPos1;
        MaxPos = limiter.MaxPos1;
        MoveSpeed = limiter.MoveSpeed1;
    }
    void OnMouseOver()
    {
        switch (ButtonDirec)
        {
            case 0:
                // The bound is checked before moving, so the camera can pass it by one step. At
                // speed 5 and 0.02 s per frame the step is 0.1, taking x from 0.01 below the limit
                // to 0.09 past it.
                if(Camera.transform.position.x > MinPos.x)
                {
                    Camera.transform.Translate(Vector2.left * MoveSpeed * Time.deltaTime);
                }
                break;
            case 1:
                if (Camera.transform.position.x < MaxPos.x)
                {
                    Camera.transform.Translate(Vector2.right * MoveSpeed * Time.deltaTime);
                }
                break;
            case 2:
                if (Camera.transform.position.y < MaxPos.y)
                {
                    Camera.transform.Translate(Vector2.up * MoveSpeed * Time.deltaTime);
                }
                break;
            case 3:
                if(Camera.transform.position.y > MinPos.y)
                {
                    Camera.transform.Translate(Vector2.down * MoveSpeed * Time.deltaTime);
                }
                break;
        }
    }
}
