using UnityEngine;

/// <summary>
/// Fade sweep: drawn at z -8, slides down at Movespeed, destroys itself after MaxDestroyTimer
/// seconds.
/// </summary>
public class FlowFadeIn : MonoBehaviour
{
	// Start is called once before the first execution of Update after the MonoBehaviour is created
	float MaxTimer;
	float timer;
	[SerializeField]
	float MaxDestroyTimer;
	[SerializeField]
	float Movespeed;
	void Start()
	{
        transform.position = new Vector3(transform.position.x, transform.position.y, -8f);
	}

	// Update is called once per frame
	void Update()
	{
		transform.Translate(Vector3.down * Movespeed * Time.deltaTime);
		timer += Time.deltaTime;
		if(timer >= MaxDestroyTimer)
		{
			Destroy(gameObject);
		}
	}
}
