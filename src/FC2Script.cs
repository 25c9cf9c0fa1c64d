/*
 * Spawns a crab prefab at a fixed spot after 22 seconds, then again every 45 seconds.
 */
using UnityEngine;

public class FC2Script : MonoBehaviour {

	void Start () 
	{
		InvokeRepeating ("PlaceCrab", 22f, 45f);
	}
	
	void Update () {
		
	}

	void PlaceCrab()
	{
		Instantiate (Resources.Load ("Prefabs/FallingColors/Crab") as GameObject, new Vector2 (4.5f, -2f), Quaternion.identity);
	}
}
