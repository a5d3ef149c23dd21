/*
 * Clicking this object's collider hides objectToDisable and shows objectToEnable; either one may
 * be left unassigned and is then skipped.
 */
using UnityEngine;

public class exchange : MonoBehaviour
{
    [SerializeField]
    GameObject objectToDisable;
    [SerializeField]
    GameObject objectToEnable;

    void Start()
    {
    }

    private void OnMouseDown()
    {
        ToggleObjects();
    }

    private void ToggleObjects()
    {
        if (objectToDisable != null)
        {
            objectToDisable.SetActive(false);
        }

        if (objectToEnable != null)
        {
            objectToEnable.SetActive(true);
        }
    }
}
