/*
 * Rocks a UI element about its Z axis, each frame turning it by a sine of a steadily growing
 * phase.
 */
using UnityEngine;

public class RotateWobble : MonoBehaviour
{
    float currentAngle;
    [SerializeField] float RotateSpeed;
    [SerializeField] float AngleSpeed;
    [SerializeField] float circleRad = 1;

    RectTransform rectTransform;

    void Start()
    {
        rectTransform = GetComponent<RectTransform>();
    }
    // Update is called once per frame
    void Update()
    {
        currentAngle += RotateSpeed * Time.deltaTime;

        // Adds to the current rotation each frame rather than setting it.
        rectTransform.Rotate(new Vector3(0, 0, Mathf.Sin(currentAngle) * AngleSpeed));

    }
}
