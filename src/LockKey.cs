using UnityEngine;

/// <summary>
/// Clickable key: hides itself, plays its sound, unlocks the Lock, then destroys itself once the
/// sound ends.
/// </summary>
public class LockKey : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    [SerializeField]
    [Tooltip("What is clicked to open/unlock something")]
    GameObject lockKeyPrefab;
    Lock scripto;
    AudioSource audioo;
    bool isdying;
    void Start()
    {
        scripto = lockKeyPrefab.GetComponent<Lock>();
        scripto.enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Destruction waits for the clip so the sound is not cut off; with no AudioSource it goes
        // at once.
        if (isdying)
        {
            if (audioo == null || !audioo.isPlaying)
            {
                Destroy(this.gameObject);
            }
        }
    }
    void OnMouseDown()
    {
        // Guards against a second click during the sound unlocking again.
        if(isdying == false)
        {
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            audioo = GetComponent<AudioSource>();
            if(audioo != null)
            {
                audioo.Play();
            }
            UnlockTheLock();
        }
    }
    public void UnlockTheLock()
    {
        scripto.OnkeyUnlock();
        isdying = true;
    }
}
