/*
 * Shows the Dialogue line at CurrentStringdex every frame and hides TextObject once the index
 * reaches the end of the current set. AdvanceDialogue steps the index, and ActivateText starts a
 * set by writing CurrentDialogueSet and IsActiveI.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class DialogueTest : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    public List<string> Dialogue;
    public int CurrentStringdex;
    public TextMeshProUGUI textMeshProUGUI;
    public int CurrentDialogueSet;
    int minString;
    int MaxString;
    public bool IsActiveI;
    [SerializeField]
    GameObject TextObject;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        textMeshProUGUI.text = Dialogue[CurrentStringdex];
        // This check runs before the switch sets MaxString, so it uses the previous frame's bound.
        // On the first frame MaxString is still 0, so IsActiveI is cleared.
        if(CurrentStringdex >= MaxString)
        {
            IsActiveI = false;
        }
        if (IsActiveI)
        {
            TextObject.active = true;
        }
        else
        {
            TextObject.active = false;
        }
        switch (CurrentDialogueSet)
        {
            case -1:
                
                minString = 0;
                MaxString = 4;
                break;
            case 0:
                
                minString = 0;
                MaxString = 4;
                break;
        }
    }
    public void AdvanceDialogue()
    {
        CurrentStringdex++;
    }
}
