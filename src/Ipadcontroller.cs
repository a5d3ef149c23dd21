/*
 * Keeps the device screens in step with IpadState. For states 1, 2 and 3, Update shows the
 * password, app or call screen and hides the other two. For state 0 it hides all three, and any
 * other value leaves them as they are. offAndOn and QuitIPAD change the state here, KeyCode sets 2
 * on a correct code, and enableCall sets 3.
 */
using UnityEngine;

public class Ipadcontroller : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    [Header("0= off 1= password 2=appscreen")]
    public int IpadState;
    public bool IpadUnlocked;
    [SerializeField]
    [Tooltip("Main screen")]
    GameObject AppScreen;
    [SerializeField]
    [Tooltip("Password puzzle screen")]
    GameObject PasswordScreen;
    [SerializeField]
    GameObject CallScreen;
    [SerializeField]
    GameObject OnButton;
    [SerializeField]
    GameObject IpadRoom;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        switch (IpadState)
        {
            case 0:
                PasswordScreen.SetActive(false);
                AppScreen.SetActive(false);
                CallScreen.SetActive(false);
                break;
            case 1:
                PasswordScreen.SetActive(true);
                AppScreen.SetActive(false);
                CallScreen.SetActive(false);
                break;
            case 2:
                PasswordScreen.SetActive(false);
                AppScreen.SetActive(true);
                CallScreen.SetActive(false);
                break;
            case 3:
                PasswordScreen.SetActive(false);
                AppScreen.SetActive(false);
                CallScreen.SetActive(true);
                break;
        }

    }
    public void offAndOn()
    {
        // Any nonzero state switches the device off. From off, it opens the app screen if unlocked
        // and the password screen otherwise.
        if (IpadState == 0)
        {
            if (IpadUnlocked == true)
            {
                IpadState = 2;
            }
            else
            {
                IpadState = 1;
            }
        }
        else
        {
            IpadState = 0;
        }

    }
    public void QuitIPAD()
    {
        IpadState = 0;
        OnButton.GetComponent<Ipad>().app = apps.Off;
        // Deactivating the object stops Update, so state 0 reaches the screens only after the
        // object is active again.
        this.gameObject.SetActive(false);
    }
}
