/*
 * While its own tag is Fallen_Color, each frame a 2D linecast from startTopRay to endTopRay looks
 * above the piece; a newly hit Fallen_Color lacking a CollisionsScript gets one, and EndCheck
 * removes it a second later.
 */
using UnityEngine;

public class FallingDetectionCollisionScript : MonoBehaviour 
{

	public Transform startTopRay;
	public Transform endTopRay;
	public bool topRayEnabled;
	public bool contactColorTop;

	public int checkCounter;

	RaycastHit2D TopHit;

	void Start () {

	}

	void Update () {
		// Runs before topRayEnabled is refreshed, so a tag change takes effect a frame later.
		FallingDetectionRaycastValidation ();

		if (gameObject.tag == "Fallen_Color")
		{
			topRayEnabled = true;
		}else
		{
			topRayEnabled = false;
		}
	}

	void FallingDetectionRaycastValidation()
	{
		//This function just indicates the propsehematics of the ray of detection of the player.

		if (topRayEnabled) 
		{
			Debug.DrawLine (startTopRay.position, endTopRay.position, Color.green);

			contactColorTop = Physics2D.Linecast (startTopRay.position, endTopRay.position);

			if (contactColorTop) 
			{
				TopHit = Physics2D.Linecast (startTopRay.position, endTopRay.position);

				if (TopHit.collider.gameObject.tag == "Fallen_Color")
				{
					// Rises every frame the line hits a Fallen_Color and resets only when it hits
					// nothing, so only a contact's first frame can add the script.
					checkCounter = checkCounter + 1;

					if (checkCounter == 1 && TopHit.collider.gameObject.GetComponent<CollisionsScript>() == null) 
					{
						TopHit.collider.gameObject.AddComponent<CollisionsScript> ();

						Invoke ("EndCheck", 1f);				

					} else 
					{

					}
				}

			} 
			else 
			{
				contactColorTop = false;
				checkCounter = 0;
			}
		}
	}


	/// <summary>
	/// Reads TopHit as last stored by the linecast, not as it was when the Invoke was scheduled.
	/// </summary>
	void EndCheck()
	{
		if (TopHit.collider != null) {
			//Destroying Script:
			Destroy (TopHit.collider.gameObject.GetComponent<CollisionsScript> ());

		} else {

		}

	}

}
