/*
 * Each frame, shows a guide prefab once when nothing is tagged Chosen_Color and exactly two
 * Panicking_Color objects both sit outside x -1 to 1.
 */
using UnityEngine;

public class DistanceGuideScript : MonoBehaviour {
	public bool middleColor;
	public int guideCounter; 

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		GameObject[] arrows = GameObject.FindGameObjectsWithTag("Chosen_Color");
		GameObject[] panickingColors = GameObject.FindGameObjectsWithTag("Panicking_Color");
		// Stops at the first object inside the open band. With no such objects, middleColor keeps
		// last frame's value.
		foreach(GameObject panickingColor in panickingColors) {
			if (panickingColor.gameObject.transform.position.x < 1 && panickingColor.gameObject.transform.position.x > -1) {
				middleColor = true;
				break;
			}
			else {
				middleColor = false;
			}
		}

		if (arrows.Length == 0 && panickingColors.Length == 2 && !middleColor) {
			guideCounter += 1;
			// guideCounter grows on every qualifying frame, so only the first one triggers
			// DisplayGuide.
			if (guideCounter == 1) {
				DisplayGuide();
			}
		}
	} 

	void DisplayGuide() {
		Object.Instantiate(Resources.Load("Prefabs/PanickingColors/DistanceGuide"), new Vector2(-1, .4f), Quaternion.identity);
		WarningGuideScript.restartGuide = true; 
	}
}
