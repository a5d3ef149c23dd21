using System.Runtime;
using UnityEngine;
using UnityEngine.UI;

public class Item : MonoBehaviour
{

    public bool wasGrabbed = false;
    public Button itemCanvas;
    int occupySlotID = -1;

    public GameObject fullObjectItem;

    public Hotbar thePlayerHotbar;

    int clickAgainTimer = 0;

    /// <summary>
    /// The w component is a flag. At 69, the position is read again from fullObjectItem on the next
    /// Update; at 0, xyz holds a valid home position.
    /// </summary>
    public Vector4 rememberPosition;

    int pauseTimer = 0;

    // Start is called before the first frame update
    void Start()
    {
        rememberPosition = new Vector4(transform.position.x, transform.position.y, transform.position.z,0);
    }

    // Update is called once per frame
    void Update()
    {
        // Assigning a Vector3 to a Vector4 sets w to 0; the explicit line keeps that clear.
        if(rememberPosition.w == 69)
        {
            rememberPosition = fullObjectItem.transform.position;
            rememberPosition.w = 0;
        }
        // From -5 on the count back up after a release until the button reappears, the item returns
        // home unless the hotbar is placing it. In that case its new spot is read and kept as home.
        // Ranges, not single values, since several fixed steps can pass in one frame.
        if(!wasGrabbed && clickAgainTimer >= -5 && !itemCanvas.gameObject.activeSelf)
        {
            if(thePlayerHotbar.isClose == 0 && rememberPosition.w == 0)
            {
                fullObjectItem.transform.position = rememberPosition;
            }else if (thePlayerHotbar.isClose > 0)
            {
                rememberPosition.w = 69;
            }
        }
        if (thePlayerHotbar.isClose == 0 && !wasGrabbed && clickAgainTimer >= -3 && thePlayerHotbar.grabbedItem == this){
            thePlayerHotbar.grabbedItem = null;
        }
        // The button reappears once the timer reaches 0. pauseTimer then blocks a new grab for 30
        // fixed steps.
        if (!wasGrabbed && clickAgainTimer == 0 && !itemCanvas.gameObject.activeSelf) { 
            itemCanvas.enabled = true;
            itemCanvas.gameObject.SetActive(true);
            pauseTimer = 30;
        }

        // Releasing the item starts a count from -15 up to 0. The grab timer of 20 has to run out
        // first, so the click that picked the item up does not drop it.
        if (Input.GetMouseButtonDown(0) && clickAgainTimer == 0)
        {
            wasGrabbed = false;
            clickAgainTimer = -15;
        }
        if (wasGrabbed)
        {
            Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            fullObjectItem.transform.position = new Vector3 (mousePosition.x,mousePosition.y,0);
        }
    }
    private void FixedUpdate()
    {
        // Both timers move one step toward 0 on each fixed step.
        if(clickAgainTimer > 0)
        {
            clickAgainTimer--;
        }
        if (clickAgainTimer < 0)
        {
            clickAgainTimer++;
        }
        if (pauseTimer > 0)
        {
            pauseTimer--;
        }
    }

    public void OnClick() {
        if (!wasGrabbed && pauseTimer == 0)
        {
            thePlayerHotbar.grabbedItem = this;
            wasGrabbed = true;
            itemCanvas.gameObject.SetActive(false);
            clickAgainTimer = 20;
        }
    }
}
