/*
 * On a mouse press on this object, shows the splash effect for three seconds, then hides it, plays
 * the splash clip and deactivates a chosen object. Start adds its own AudioSource carrying that
 * clip, which the coroutine plays.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class spalash : MonoBehaviour
{
    public GameObject waterSplashEffect;
    public AudioClip splashSound;
    public GameObject objectToDisable;

    private AudioSource audioSource;
    // Start is called before the first frame update
    void Start()
    {
        audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.clip = splashSound;

    }
    private void OnMouseDown()
    {
        // Each press starts a separate coroutine, so presses made during the wait run their own
        // sequences.
        StartCoroutine(TriggerSplash());
    }
    IEnumerator TriggerSplash()
    {
        
        if (waterSplashEffect != null)
        {
            waterSplashEffect.SetActive(true);
        }

        yield return new WaitForSeconds(3f);

        if (waterSplashEffect != null)
        {
            waterSplashEffect.SetActive(false);
        }
        if (audioSource != null)
        {
            audioSource.Play();
        }

        if (objectToDisable != null)
        {
            objectToDisable.SetActive(false);
        }
    }
}
