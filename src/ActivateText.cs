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
        DialogueTest dialogue = targetObject.GetComponent<DialogueTest>();
        if (dialogue != null && targetObject != null)
        {
            // Only a higher set reopens the box; equal or lower values are ignored.
            if (dialogue.CurrentDialogueSet < TextState)
            {
                dialogue.IsActiveI = true;
                dialogue.CurrentDialogueSet = TextState;
            }
        }
    }
}
