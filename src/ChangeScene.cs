/*
 * Each frame, reads the mode number from a nextGame component and shows two of six objects while
 * hiding the rest: mode 0 shows entries 0 and 3, mode 1 shows 1 and 4, and mode 2 shows 2 and 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeScene : MonoBehaviour
{
	/// <summary>
	/// Needs at least six entries, since indices 0 to 5 are used.
	/// </summary>
	public GameObject[] gameobjs;
	public nextGame gameMode;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Any other mode value leaves every object as last set.
		if (gameMode.gameMode == 0) {
			gameobjs [0].gameObject.SetActive (true);
			gameobjs [1].gameObject.SetActive (false);
			gameobjs [2].gameObject.SetActive (false);
			gameobjs [3].gameObject.SetActive (true);
			gameobjs [4].gameObject.SetActive (false);
			gameobjs [5].gameObject.SetActive (false);
		} else if (gameMode.gameMode == 1) {
			gameobjs [0].gameObject.SetActive (false);
			gameobjs [1].gameObject.SetActive (true);
			gameobjs [2].gameObject.SetActive (false);
			gameobjs [4].gameObject.SetActive (true);
			gameobjs [5].gameObject.SetActive (false);
			gameobjs [3].gameObject.SetActive (false);
		} else if (gameMode.gameMode == 2) {
			gameobjs [0].gameObject.SetActive (false);
			gameobjs [1].gameObject.SetActive (false);
			gameobjs [2].gameObject.SetActive (true);
			gameobjs [5].gameObject.SetActive (true);
			gameobjs [3].gameObject.SetActive (false);
			gameobjs [4].gameObject.SetActive (false);
		}
	}
}
