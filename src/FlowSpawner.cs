using UnityEngine;

/// <summary>
/// Spawns the fade prefab as a child at this spawner's position.
/// </summary>
public class FlowSpawner : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    [SerializeField]
    GameObject Fadein;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void spawnFadeIn()
    {
        Instantiate(Fadein, transform.position, transform.rotation,transform);
    }
}
