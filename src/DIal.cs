/*
 * Turns a rotary dial toward the mouse every frame and collects three digits from number hitboxes
 * it touches. Touching a DialNumbers-tagged trigger lights the indicator and records that hitbox's
 * numberID. SendNumber stores the recorded number in the next of three slots and shows one
 * asterisk per digit. After three entries, Update loads CREDITS for "112" and otherwise clears the
 * slots and plays the attached AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class DIal : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    [SerializeField]
    Sprite off;
    [SerializeField]
    Sprite on;
    [SerializeField]
    GameObject lightObject;
    /// <summary>
    /// Image on lightObject; it shows the on sprite while a hitbox is touched and the off sprite
    /// after it is left.
    /// </summary>
    Image lightSprite;
    [SerializeField]
    int CurrentNumber;
    public float ROtationSpeed;
    bool mouseActive;
    [SerializeField]
    int CurrentInt;
    int number1;
    int number2;
    int number3;
    DialHitBox HitboxScript;
    /// <summary>
    /// numberID of the most recently entered hitbox. Leaving a hitbox does not clear it, so
    /// SendNumber uses the last one touched.
    /// </summary>
    int tempNumber;
    [SerializeField]
    TextMeshProUGUI THETEXT;
    string RealValue;
	[SerializeField]
    [Tooltip("The final cutscene.")]
    string ScenetogoTo;
    AudioSource audioSource;
    Vector3 PreviousPos = Vector3.zero;
    Vector3 PosDelta = Vector3.zero;
    void Start()
    {
        lightSprite = lightObject.GetComponent<Image>();
        audioSource = GetComponent<AudioSource>();
    }
    public float faceEntity(float MouseX, float MouseY, float clockPositionX, float clockPositionY)
    {
        float ang = Mathf.Atan2(MouseX - clockPositionX, MouseY - clockPositionY) * (180 / Mathf.PI);

        ang %= 360;
        if (ang < 0) ang += 360;
        

        return -ang;
    }
    // Update is called once per frame
    void Update()
    {
        Vector3 mousePos = Input.mousePosition;
        mousePos = Camera.main.ScreenToWorldPoint(mousePos);
        
        // The dial position is passed as the first pair, so the vector runs from the mouse to the
        // dial, and the 180 turns it back. For a mouse directly to the right, Atan2(-1, 0) is -90,
        // which becomes 270 and is returned as -270; adding 180 gives -90, so the dial's local up
        // points right.
        transform.rotation = Quaternion.Euler(new Vector3(0, 0, 180+faceEntity(transform.position.x,transform.position.y, mousePos.x, mousePos.y)));
        // Digits are joined as text, so slots 1, 1, 2 give "112".
        RealValue = $"{number1}{number2}{number3}";
        if (CurrentInt >= 3)
        {
            if(RealValue != "112")
            {
            number1 = 0;
            number2 = 0;
            number3 = 0;
            CurrentInt = 0;
            THETEXT.text = "";
            audioSource.Play();
            }
            else
            {
                Debug.Log("YAy");
                UnityEngine.SceneManagement.SceneManager.LoadScene("CREDITS");
        }
    }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.CompareTag("DialNumbers"))
        {
            lightSprite.sprite = on;
            HitboxScript = collision.GetComponent<DialHitBox>();
            tempNumber = HitboxScript.numberID;
        }
        
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("DialNumbers"))
        {
            lightSprite.sprite = off;
        }
        
    }
    void OnMouseEnter()
    {
        mouseActive = true;
    }
    private void OnMouseExit()
    {
        mouseActive = false;
    }
    public void SendNumber()
    {
        switch (CurrentInt)
        {
            case 0:
                number1 = tempNumber;
                THETEXT.text = "*";
                break;
            case 1:
                number2 = tempNumber;
                THETEXT.text = "**";
                break;
            case 2:
                number3 = tempNumber;
                THETEXT.text = "***";
                break;
            // After this reset, the increment below leaves CurrentInt at 1.
            case 3:
                number1 = 0;
                number2 = 0;
                number3 = 0;
                CurrentInt = 0;
                break;
        }
        CurrentInt++;

    }
    
}
