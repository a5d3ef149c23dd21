/*
 * Returns the clockwise angle from +Y, in [0, 360), of the vector from the second point to the
 * first.
 */
using UnityEngine;

public class MouseRotation : MonoBehaviour
{
	public float faceEntity(float MouseX, float MouseY, float clockPositionX, float clockPositionY)
    {
        float ang = Mathf.Atan2(MouseX - clockPositionX, MouseY - clockPositionY) * 180 / Mathf.PI;

        ang %= 360;
        if (ang < 0) ang += 360;


        return ang;
    }
	
}
