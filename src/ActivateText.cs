using UnityEngine;
using TMPro;

/// <summary>
/// Raises the dialogue set on the object tagged "Text stuff" to TextState, but only upward, so an
/// earlier trigger cannot rewind progress.
/// </summary>
public class ActivateText : MonoBehaviour
{
    [SerializeField]
    int TextState;
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        
    }
    void ActivateTest()
    {
        GameObject targetObject = GameObject.FindWithTag("Text stuff");
        DialogueTest TEXTSHIT = targetObject.GetComponent<DialogueTest>();
        if (TEXTSHIT != null && targetObject != null)
        {
            // Only a higher set reopens the box; equal or lower values are ignored.
            if (TEXTSHIT.CurrentDialogueSet < TextState)
            {
                TEXTSHIT.IsActiveI = true;
                TEXTSHIT.CurrentDialogueSet = TextState;
            }
        }
    }
}
