/*
 * Clicking this object moves the main camera to CamPos, or back to its Start position when
 * BackButton is set. With UseFadein set, the click spawns a fade through the FlowSpawner on the
 * Flow Spawner-tagged object, and Update moves the camera after MaxWaitTimer; otherwise the move
 * is immediate. Hovering shows textDisplay with hoverText in its UI Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class WindowChanger : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created

    [SerializeField]
    [Tooltip("Text to display on hover")]
    private string hoverText = "hi";
    GameObject Camera;
    [SerializeField]
    [Tooltip("The position the camera goes to to change scenes")]
    Vector2 CamPos;
    [SerializeField]
    bool BackButton;
    Vector3 OGCamPos;
    [SerializeField]
    int TextState;
    [SerializeField]
    GameObject textDisplay;
    GameObject TransSpawner;
    float WaitTimer;
    float MaxWaitTimer = 1.5f;
    bool isCounting;
    [SerializeField]
    bool UseFadein = true;
    void Start()
    {
        TransSpawner = GameObject.FindWithTag("Flow Spawner");
        Camera = GameObject.FindWithTag("MainCamera");
        if(BackButton == true)
        {
            // Captured once at Start, so the back target is wherever the camera sits when the
            // scene begins.
            OGCamPos = Camera.transform.position;
        }
        textDisplay.SetActive(false);
    }
    void Update()
    {
        if(isCounting == true && UseFadein == true)
        {
            WaitTimer += Time.deltaTime;
            if(WaitTimer >= MaxWaitTimer)
            {
                GoTo();
                isCounting = false;
            }
        }

    }
    void OnMouseDown()
    {
        // Each click restarts the wait and, with fading on, spawns another fade. Without fading,
        // Update ignores isCounting.
        isCounting = true;
        WaitTimer = 0;
        if(UseFadein == true) 
        {
        TransSpawner.GetComponent<FlowSpawner>().spawnFadeIn();
        }
        else
        {
            GoTo();
        }
    }
    void GoTo()
    {
        
        if (BackButton == true)
        {
            Camera.transform.position = OGCamPos;
        }
        else
        {
            // z is kept so only x and y change: CamPos (10, 5) with camera z -10 gives (10, 5,
            // -10).
            Camera.transform.position = new Vector3(CamPos.x, CamPos.y, Camera.transform.position.z);
        }
    }
    void OnMouseEnter()
    {
            // Show the text on mouse enter
            if (textDisplay != null)
            {
                textDisplay.SetActive(true);
            // Set the text of the UI Text component
            UnityEngine.UI.Text textComponent = textDisplay.GetComponent<UnityEngine.UI.Text>();
            if (textComponent != null)
            {
                textComponent.text = hoverText;
            }
            else
            {
                Debug.LogWarning("Text component is not found on textDisplay.");
            }
            }
            else
            {
                Debug.LogWarning("textDisplay is not assigned in the inspector.");
            }
    }

    void OnMouseExit()
    {
        textDisplay.SetActive(false);
    }
}
