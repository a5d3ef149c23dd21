/*
 * Collects a four-digit code one key at a time and checks it against CodCorrectCode. KeyButton
 * writes tempkey and calls UpdateCode, which puts the key in the next slot. Update shows one
 * asterisk per entered digit and compares the joined digits once four are in. With UseIpad set, a
 * correct code unlocks the Ipadcontroller on the IPAD-tagged object, and a wrong one plays an
 * error clip.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class KeyCode : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    [SerializeField]
    int currentKey;
    [HideInInspector]
    public int tempkey;

    int code1;
    int code2;
    int code3;
    int code4;
    TextMeshProUGUI text;
    [SerializeField]
    string CodCorrectCode;
    [SerializeField]
    bool UseIpad;
    Ipadcontroller controller;
    AudioSource audioSource;
    [SerializeField]
    List<AudioClip> cliphold;
    string realText;
    void Start()
    {
        text = GetComponent<TextMeshProUGUI>();
        if (UseIpad)
        {
            controller = GameObject.FindWithTag("IPAD").GetComponent<Ipadcontroller>();
            // audioSource is fetched only when UseIpad is set, which matches WrongCode, the only
            // place that uses it.
            audioSource = GetComponent<AudioSource>();
        }
    }

    // Update is called once per frame
    void Update()
    {
        switch (currentKey)
        {
            case 0:
                text.text = "";
                break;
            case 1:
                text.text = "*";
                break;
            case 2:
                text.text = "**";
                break;
            case 3:
                text.text = "***";
                break;
            case 4:
                text.text = "****";
                break;
        }
        // Digits are joined as text, so keys 3, 0, 7, 5 give "3075", and a key id above 9 adds
        // extra characters.
        realText = $"{code1}{code2}{code3}{code4}";
        if (realText != "0000" && currentKey >= 4)
        {
            currentKey = 0;
            if (realText == CodCorrectCode)
            {
                CorrectCode();
            }
            else
            {
                WrongCode();
            }
        }
        else if (realText == "0000" && currentKey >= 4)
        {
            // Four zeros only reset the count and never reach the comparison, so a CodCorrectCode
            // of "0000" is never accepted.
            currentKey = 0;
        }
        else if(currentKey < 0)
        {
            currentKey = 0;
        }

    }
    public void CorrectCode()
    {
        Debug.Log("CORRECT!");
        if (UseIpad)
        {
            // The guard makes the state change, the added AudioSource playing cliphold[1] and the
            // unlock happen once. cliphold needs at least two clips.
            if (controller.IpadUnlocked == false)
            {
                controller.IpadState = 2;
                AudioSource audio = GameObject.FindWithTag("IPAD").AddComponent<AudioSource>();
                audio.playOnAwake = false;
                audio.clip = cliphold[1];
                audio.Play();
                controller.IpadUnlocked = true;
            }
        }
    }
    public void WrongCode()
    {
        Debug.Log("WAHWAH!");
        code1 = 0;
        code2 = 0;
        code3 = 0;
        code4 = 0;
        currentKey = 0;
        tempkey = 0;
        if (UseIpad)
        {
            audioSource.clip = cliphold[0];
            audioSource.Play();
        }
    }
    public void UpdateCode()
    {
        switch (currentKey)
        {
            case 0:
                code1 = tempkey;
                break;
            case 1:
                code2 = tempkey;
                break;
            case 2:
                code3 = tempkey;
                break;
            case 3:
                code4 = tempkey;
                break;

        }
        // Caps the count at 4, which Update treats as a full entry and resets.
        if(currentKey < 4)
        {
            currentKey++;
        }
    }
}
