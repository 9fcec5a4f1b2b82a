using UnityEngine;

public class StartGameArrow : MonoBehaviour
{
	private float time;
	private AsyncOperation async;

	// Use this for initialization
	void Start ()
	{
		time = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		time += Time.deltaTime;
		// Seconds summed since Start; beyond two, Intro is requested each frame.
		if (time > 2) {
			Application.LoadLevel ("Intro");
		}
	}

}
