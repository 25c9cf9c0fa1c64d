/*
 * Lets a single touch drag a collider-bearing object. A touch that begins over one tags it
 * Chosen_Color, and MoveColor coroutines then place it at the latest touch point. Lifting the
 * finger, or moving the object more than 0.5 from startingPos, releases it. On release the object
 * is retagged Panicking_Color, loses its PanickingColorsCollisionDetectionScript, and BackToPos is
 * called; the static mixed flag turns off both the distance release and the return.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class DragScript : MonoBehaviour {

	public bool interaction;
	public Vector3 startingPos;
	/// <summary>
	/// Static, so it is shared by every DragScript instance.
	/// </summary>
	public static bool mixed = false;
	public Vector3 touchPosition;
	public Vector2 touchPosition2D;
	public GameObject touchedColor;

	// Use this for initialization
	void Start () {
		// startingPos is this component's own position, used both for the 0.5 limit and for
		// BackToPos.
		startingPos = gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0) {
			Touch touch = Input.GetTouch(0);

			if (touch.phase == TouchPhase.Began) {
				touchPosition = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
				touchPosition2D = new Vector2(touchPosition.x, touchPosition.y);
				// Raycasts from the touch's world point; the hit object need not be the one
				// carrying this component.
				RaycastHit2D hitInfo = Physics2D.Raycast(touchPosition2D, Camera.main.transform.forward);
				if (hitInfo.collider != null) {
					touchedColor = hitInfo.transform.gameObject;
					touchedColor.gameObject.transform.gameObject.tag = "Chosen_Color";
					interaction = true;
				}
			}
			else if (touch.phase == TouchPhase.Moved) {
				if (touchedColor != null) {
					touchedColor.gameObject.transform.gameObject.tag = "Chosen_Color";
					touchPosition = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
					touchPosition2D = new Vector2(touchPosition.x, touchPosition.y);
					interaction = true;
				}

			}
			else if(touch.phase == TouchPhase.Ended) {
				if (touchedColor != null) {
					touchedColor.gameObject.transform.gameObject.tag = "Panicking_Color";
					Destroy(touchedColor.gameObject.GetComponent<PanickingColorsCollisionDetectionScript>());
					interaction = false;
					touchedColor = null;
					BackToPos();
				}	
			}

			if (touchedColor != null) {
				// Either axis past 0.5 triggers a release, e.g. a y offset of 0.6 releases while a
				// y offset of 0.4 with an x offset of 0.3 keeps dragging. Both checks are skipped
				// while mixed is true.
				if ((touchedColor.gameObject.transform.position.y - startingPos.y > .5 || touchedColor.gameObject.transform.position.y - startingPos.y < -.5) && !mixed) {
					Destroy(touchedColor.gameObject.GetComponent<PanickingColorsCollisionDetectionScript>());
					touchedColor.gameObject.transform.gameObject.tag = "Panicking_Color";
					interaction = false;
					touchedColor = null;
					BackToPos();
				}
				else if ((touchedColor.gameObject.transform.position.x - startingPos.x > .5 || touchedColor.gameObject.transform.position.x - startingPos.x < -.5) && !mixed){
					Destroy(touchedColor.gameObject.GetComponent<PanickingColorsCollisionDetectionScript>());
					touchedColor.gameObject.transform.gameObject.tag = "Panicking_Color";
					interaction = false;
					touchedColor = null;
					BackToPos();
				}
			}

			if (interaction && touchedColor != null) {
				// Adds the detection component only if it is missing, since each release removes
				// it.
				if (touchedColor.gameObject.GetComponent<PanickingColorsCollisionDetectionScript>() == null) {
					touchedColor.gameObject.AddComponent<PanickingColorsCollisionDetectionScript>();
				}
				// A new coroutine starts on every frame of interaction. Each one waits 0.01 s and
				// reads touchPosition2D when it resumes, so the object follows the latest touch.
				StartCoroutine("MoveColor");
			} 
		}
	}

	IEnumerator MoveColor() {
		yield return new WaitForSeconds(.01f);
		if (touchedColor != null) {
			touchedColor.gameObject.transform.gameObject.tag = "Chosen_Color";
			Vector2 position2D = touchPosition2D;
			touchedColor.transform.position = position2D;
		}
	}

	void BackToPos() {
		// While mixed is true, this object stays where it was dropped.
		if (mixed == false) {
			transform.position = startingPos;
		}
	}
}
