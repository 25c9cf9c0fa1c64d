/*
 * Every 14 seconds, starting at 15, spawns one of two monkey variants, places the matching line
 * protector 1.5 seconds later, and removes protectors about 5 seconds after the pick. The chosen
 * variant is kept in monkeyToAppear so the delayed PlaceLineProtector call can read it.
 */
using UnityEngine;

public class FC3Script : MonoBehaviour {

	public int monkeyToAppear;

	public GameObject ProtectorToDestroy1;
	public GameObject ProtectorToDestroy2;

	void Start () 
	{
		InvokeRepeating ("PlaceMonkey", 15f, 14f);
	}

	void Update () 
	{
		
	}

	void PlaceMonkey()
	{
		// Integer Range excludes its upper bound, so this yields only 1 or 2.
		monkeyToAppear = UnityEngine.Random.Range (1, 3);

		if (monkeyToAppear == 1) 
		{
			Invoke ("PlaceLineProtector", 1.5f);
			Instantiate (Resources.Load ("Prefabs/FallingColors/Monkey") as GameObject, new Vector2 (2.9f, 4.3f), Quaternion.identity);
		} else if (monkeyToAppear == 2)
		{
			Invoke ("PlaceLineProtector", 1.5f);
			Instantiate (Resources.Load ("Prefabs/FallingColors/Monkey_2") as GameObject, new Vector2 (-3.4f, 6.9f), Quaternion.identity);
		}

		Invoke ("DestroyLineProtector", 4f);
	}

	void PlaceLineProtector()
	{
		if (monkeyToAppear == 1) 
		{
			Instantiate (Resources.Load ("Prefabs/FallingColors/line_protector") as GameObject, new Vector2 (-0.55f, -0.25f), Quaternion.identity);
		} else if (monkeyToAppear == 2)
		{
			Instantiate (Resources.Load ("Prefabs/FallingColors/line_protector_2") as GameObject, new Vector2 (0.55f, -1.3f), Quaternion.identity);
		}
	}

	void DestroyLineProtector()
	{
		// Protectors are found by their instantiated clone names, then destroyed 1 second after
		// this runs.
		ProtectorToDestroy1 = GameObject.Find ("line_protector(Clone)");
		ProtectorToDestroy2 = GameObject.Find ("line_protector_2(Clone)");
		Destroy (ProtectorToDestroy1, 1f);
		Destroy (ProtectorToDestroy2, 1f);
	}
}
