using UnityEngine;

public class checkpoint_rotation : MonoBehaviour
{
	// Start is called before the first frame update
	void Start()
    {

    }

	// Update is called once per frame
	void Update()
    {
		// Spins 20 degrees per second around local z; it follows scaled time, so it slows during
		// slow motion.
		transform.Rotate(0f,0f,Time.deltaTime * 20f);
    }
}
