using UnityEngine;

public class DestroyScoreScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke("DestroyThis", 3);
	}
	
	void DestroyThis() {
		Destroy(gameObject);
	}
}
