/*
 * Marks this GameObject in Awake so scene loads do not destroy it.
 */
using UnityEngine;

public class dontkill : MonoBehaviour
{
    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
}
