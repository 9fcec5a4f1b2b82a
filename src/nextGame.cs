using UnityEngine;

/// <summary>
/// The menu's "next" arrow: a release that follows a press here moves to the next game mode, 2
/// wrapping to 0.
/// </summary>
public class nextGame : MonoBehaviour
{
	public int gameMode = 0;
	private bool pressed;

	void OnMouseDown ()
	{
		pressed = true;
	}

	void OnMouseUp ()
	{
		if (pressed) {
			gameMode = (gameMode + 1) % 3;
			pressed = false;
		}
	}
}
