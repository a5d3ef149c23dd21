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
    Lock lockScript;
    AudioSource audioSource;
    bool isdying;
    void Start()
    {
        lockScript = lockKeyPrefab.GetComponent<Lock>();
        lockScript.enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Destruction waits for the clip so the sound is not cut off; with no AudioSource it goes
        // at once.
        if (isdying)
        {
            if (audioSource == null || !audioSource.isPlaying)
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
            audioSource = GetComponent<AudioSource>();
            if(audioSource != null)
            {
                audioSource.Play();
            }
            UnlockTheLock();
        }
    }
    public void UnlockTheLock()
    {
        lockScript.OnkeyUnlock();
        isdying = true;
    }
}
