/*
 * Removes its own GameObject four seconds after Start, looking up MixButton just before.
 */
using UnityEngine;

public class DestroyScript : MonoBehaviour {

	public GameObject Guide1;
	public GameObject MixBtn;

	// Use this for initialization
	void Start () {
		Invoke("DestroyGuide", 4);
	}
	
	void DestroyGuide() {
		MixBtn = GameObject.Find("MixButton");
		Destroy(gameObject);
	}
}
