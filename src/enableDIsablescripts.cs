using UnityEngine;

/// <summary>
/// Keeps TargetObject's active state equal to IsEnabled every frame, toggled by hover or by click
/// depending on OnClick.
/// </summary>
public class enableDIsablescripts : MonoBehaviour
{
    [SerializeField]
    GameObject TargetObject;
    public bool IsEnabled;
    [SerializeField]
    bool OnClick;
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Applied every frame, so setting TargetObject active from elsewhere is overwritten.
        if (IsEnabled == true)
        {
            TargetObject.SetActive(true);
        }
        else
        {
            TargetObject.SetActive(false);
        }
    }
    /// <summary>
    /// With OnClick off, each mouse entry flips the state, so entering twice restores it.
    /// </summary>
    private void OnMouseEnter()
    {
        if(OnClick == false)
        {
            if (IsEnabled == true)
            {
                IsEnabled = false;
            }
            else
            {
                IsEnabled = true;
            }
        }
    }
    private void OnMouseDown()
    {
        if (OnClick == true)
        {

            if (IsEnabled == true)
            {
                IsEnabled= false;
            }
            else
            {
                IsEnabled = true;
            }
        }
    }
}
