using UnityEngine;

/// <summary>
/// Rare sprite: every MaxTimer seconds draws a number in 0 to 239 and shows the sprite if it equals
/// ShowNumber.
/// </summary>
public class NessieEasterEgg : MonoBehaviour
{
    SpriteRenderer ElSprite;
    [SerializeField]
    float MaxTimer;
    float Timer;
    float RandomNum = -1;
    [SerializeField]
    float ShowNumber;
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        ElSprite = GetComponent<SpriteRenderer>();
        ElSprite.enabled = false;

    }

    // Update is called once per frame
    void Update()
    {
        Timer += Time.deltaTime;
        // Once the draw matches, no further draws happen, so the sprite stays shown.
        if(RandomNum != ShowNumber)
        {
        if(Timer > MaxTimer)
        {
            // The int result is stored as a float, so ShowNumber only matches when set to a whole
            // number.
            RandomNum = Random.Range(0, 240);
            Timer = 0;
        }
        }
        else if(RandomNum == ShowNumber)
        {
            ElSprite.enabled = true;
        }
        else
        {
            ElSprite.enabled= false;
        }
    }
}
