/*
 * Moves the current Falling_Color object one 1.1-unit column left or right while not paused; the
 * ±1.2 limits keep it within the five columns from -2.2 to 2.2.
 */
using UnityEngine;

public class FallingControlScript : MonoBehaviour {

	public GameObject fallingColor;
	public static float xPos;

	public void MoveLeft()
	{
		fallingColor = GameObject.FindWithTag ("Falling_Color");

		if (fallingColor != null) 
		{
			xPos = fallingColor.gameObject.transform.position.x;

			if (xPos > -1.2 & PauseScript.pause == false)
			{
				fallingColor.transform.Translate (-1.1f, 0, 0);
			}
		}
	}

	public void MoveRight()
	{
		fallingColor = GameObject.FindWithTag ("Falling_Color");

		if (fallingColor != null) 
		{
			xPos = fallingColor.gameObject.transform.position.x;

			if (xPos < 1.2 & PauseScript.pause == false)
			{
				fallingColor.transform.Translate (1.1f, 0, 0);
			}
		}
	}
}
