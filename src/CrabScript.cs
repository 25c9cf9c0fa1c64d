/*
 * Drives a crab that is pushed sideways by physics force and attacks when a trigger contact tagged
 * Fallen_Color enters within 0.08 of x = 0. OnTriggerEnter2D reverses the push, stores the target
 * and its name, and schedules CrushColor at 0.7 s and RestartWalking at 1.0 s. CrushColor destroys
 * the target and then acts on the stored name: it plays a sound, spawns an animation, lifts column
 * objects through ColumnJump and spawns two copies of a color at x ±1.1. While collisionDetection
 * is false, Update keeps telling physics to ignore the floor, and DetectCollisions sets the flag
 * true 0.2 s after each crush.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CrabScript : MonoBehaviour {

	private Animator anim;
	/// <summary>
	/// X position of the most recent trigger contact, tested against the ±0.08 window.
	/// </summary>
	private float ColorPosition;
	/// <summary>
	/// Object picked as the attack target; CrushColor destroys it 0.7 s later.
	/// </summary>
	public GameObject ColorToCrush;
	/// <summary>
	/// Name of the latest trigger contact. CrushColor branches on it when it runs, so any trigger
	/// entry during the 0.7 s wait replaces the value it reads.
	/// </summary>
	public string ColorName;
	/// <summary>
	/// Most recent pair spawned by CrushColor, at x = 1.1 and x = -1.1; each crush overwrites both
	/// references.
	/// </summary>
	public GameObject crabColor1;
	public GameObject crabColor2;
	/// <summary>
	/// While false, Update ignores the floor collision each frame. The bool default makes it false
	/// at start unless it is set in the Inspector; CrushColor clears it and DetectCollisions
	/// restores it.
	/// </summary>
	public bool collisionDetection;
	public GameObject floor;
	/// <summary>
	/// Scales a leftward force, so a negative value pushes right: -0.93 gives (0.93, 0) during an
	/// attack, and RestartWalking later sets 0.15.
	/// </summary>
	public float crabSpeed = 0.1f;
	public float maxPosition = -2.2f;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		// Update reads this object's Collider2D whenever collisionDetection is false, so an object
		// named FC_floor must exist in the scene.
		floor = GameObject.Find("FC_floor");
	}
	
	void FixedUpdate() {
		// Applied every physics step, so the push builds up velocity rather than setting a fixed
		// speed; the Rigidbody2D is looked up on each call.
		GetComponent<Rigidbody2D>().AddForce(Vector2.left*crabSpeed, ForceMode2D.Force);
	}

	// Update is called once per frame
	void Update () {
		if (collisionDetection == false) {
			// Repeated each frame while the flag is false; it pairs the floor collider with this
			// object's Collider2D.
			Physics2D.IgnoreCollision(floor.GetComponent<Collider2D>(), GetComponent<Collider2D>());
		}
	}

	void OnTriggerEnter2D(Collider2D ColorDetection) {
		ColorPosition = ColorDetection.gameObject.transform.position.x;
		ColorName = ColorDetection.gameObject.name;
		// Both bounds are exclusive. At x = 0.05 with tag Fallen_Color an attack starts, while x =
		// 0.08 or a different tag only updates the two fields above.
		if ((ColorPosition < .08f && ColorPosition > -.08f) && ColorDetection.gameObject.tag == "Fallen_Color") {
			crabSpeed = -.93f;
			// Removing the BoxCollider2D stops it from raising further trigger events from then
			// on.
			Destroy(gameObject.GetComponent("BoxCollider2D"));
			ColorToCrush = ColorDetection.gameObject;
			anim.Play("crab_attack");
			// Both timers start now: the crush lands 0.7 s in, and walking resumes 0.3 s after it.
			Invoke("CrushColor", 0.7f);
			Invoke("RestartWalking", 1.0f);
		}
	}

	void CrushColor() {
		// Destroy takes effect at the end of the frame, and this object's x lies within ±0.08, so
		// ColumnJump's ±1.1 test below does not pick it up.
		Destroy(ColorToCrush.gameObject);
		// Each branch does the same steps with its own animation and color indices. A name
		// matching no branch leaves only the destroy above, with no sound, spawn or
		// DetectCollisions, so collisionDetection keeps its value.
		if (ColorName == "fcolor_1(Clone)") {
			collisionDetection = false;
			// Random.Range with int bounds excludes the upper one, so the clip index is 1 to 6.
			AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
			Instantiate(AnimationsScript.mixtureAnimations[23], gameObject.transform.position, Quaternion.identity);
			// ColumnJump runs before the two copies are spawned, so its ±1.1 test cannot move them
			// even if they carry the Fallen_Color tag.
			ColumnJump();
			crabColor1 = Instantiate(FallingScript.colors[0], new Vector2(1.1f, -2.3f), Quaternion.identity);
			crabColor2 = Instantiate(FallingScript.colors[0], new Vector2(-1.1f, -2.3f), Quaternion.identity);
			// collisionDetection turns true 0.2 s after this, which ends the per-frame floor
			// ignore in Update.
			StartCoroutine(DetectCollisions());
		}
		else if (ColorName == "fcolor_2(Clone)") {
			collisionDetection = false;
			AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
			Instantiate(AnimationsScript.mixtureAnimations[24], gameObject.transform.position, Quaternion.identity);
			ColumnJump();
			crabColor1 = Instantiate(FallingScript.colors[1], new Vector2(1.1f, -2.3f), Quaternion.identity);
			crabColor2 = Instantiate(FallingScript.colors[1], new Vector2(-1.1f, -2.3f), Quaternion.identity);
			StartCoroutine(DetectCollisions());
		}
		else if (ColorName == "fcolor_3(Clone)") {
			collisionDetection = false;
			AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
			Instantiate(AnimationsScript.mixtureAnimations[25], gameObject.transform.position, Quaternion.identity);
			ColumnJump();
			crabColor1 = Instantiate(FallingScript.colors[2], new Vector2(1.1f, -2.3f), Quaternion.identity);
			crabColor2 = Instantiate(FallingScript.colors[2], new Vector2(-1.1f, -2.3f), Quaternion.identity);
			StartCoroutine(DetectCollisions());
		}
		else if (ColorName == "fcolor_1y2(Clone)" || ColorName == "mcolor_1y2(Clone)") {
			collisionDetection = false;
			// Picks an animation index from 1 to 3. Later branches use two-value ranges, such as 4
			// to 5, or a fixed index.
			Instantiate(AnimationsScript.mixtureAnimations[Random.Range(1, 4)], gameObject.transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
			ColumnJump();
			crabColor1 = Instantiate(FallingScript.colors[3], new Vector2(1.1f, -2.3f), Quaternion.identity);
			crabColor2 = Instantiate(FallingScript.colors[3], new Vector2(-1.1f, -2.3f), Quaternion.identity);
			StartCoroutine(DetectCollisions());
		}
		else if (ColorName == "fcolor_1y3(Clone)" || ColorName == "mcolor_1y3(Clone)") {
			collisionDetection = false;
			Instantiate(AnimationsScript.mixtureAnimations[Random.Range(4, 6)], gameObject.transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
			ColumnJump();
			crabColor1 = Instantiate(FallingScript.colors[4], new Vector2(1.1f, -2.3f), Quaternion.identity);
			crabColor2 = Instantiate(FallingScript.colors[4], new Vector2(-1.1f, -2.3f), Quaternion.identity);
			StartCoroutine(DetectCollisions());
		}
		else if (ColorName == "fcolor_2y3(Clone)" || ColorName == "mcolor_2y3(Clone)") {
			collisionDetection = false;
			Instantiate(AnimationsScript.mixtureAnimations[Random.Range(6, 8)], gameObject.transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
			ColumnJump();
			crabColor1 = Instantiate(FallingScript.colors[5], new Vector2(1.1f, -2.3f), Quaternion.identity);
			crabColor2 = Instantiate(FallingScript.colors[5], new Vector2(-1.1f, -2.3f), Quaternion.identity);
			StartCoroutine(DetectCollisions());
		}
		else if (ColorName == "fcolor_1y2_1(Clone)" || ColorName == "mcolor_1y2_1(Clone)") {
			collisionDetection = false;
			Instantiate(AnimationsScript.mixtureAnimations[Random.Range(8, 10)], gameObject.transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
			ColumnJump();
			crabColor1 = Instantiate(FallingScript.colors[6], new Vector2(1.1f, -2.3f), Quaternion.identity);
			crabColor2 = Instantiate(FallingScript.colors[6], new Vector2(-1.1f, -2.3f), Quaternion.identity);
			StartCoroutine(DetectCollisions());
		}
		else if (ColorName == "fcolor_1y2_2(Clone)" || ColorName == "mcolor_1y2_2(Clone)") {
			collisionDetection = false;
			Instantiate(AnimationsScript.mixtureAnimations[Random.Range(10, 12)], gameObject.transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
			ColumnJump();
			crabColor1 = Instantiate(FallingScript.colors[7], new Vector2(1.1f, -2.3f), Quaternion.identity);
			crabColor2 = Instantiate(FallingScript.colors[7], new Vector2(-1.1f, -2.3f), Quaternion.identity);
			StartCoroutine(DetectCollisions());
		}
		else if (ColorName == "fcolor_1y2_3(Clone)" || ColorName == "mcolor_1y2_3(Clone)") {
			// Color indices do not follow name order (this branch uses 12, the next one 8), so
			// check the whole chain before adding an index.
			collisionDetection = false;
			Instantiate(AnimationsScript.mixtureAnimations[19], gameObject.transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
			ColumnJump();
			crabColor1 = Instantiate(FallingScript.colors[12], new Vector2(1.1f, -2.3f), Quaternion.identity);
			crabColor2 = Instantiate(FallingScript.colors[12], new Vector2(-1.1f, -2.3f), Quaternion.identity);
			StartCoroutine(DetectCollisions());
		}
		else if (ColorName == "fcolor_1y3_1(Clone)" || ColorName == "mcolor_1y3_1(Clone)") {
			collisionDetection = false;
			Instantiate(AnimationsScript.mixtureAnimations[Random.Range(12, 14)], gameObject.transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
			ColumnJump();
			crabColor1 = Instantiate(FallingScript.colors[8], new Vector2(1.1f, -2.3f), Quaternion.identity);
			crabColor2 = Instantiate(FallingScript.colors[8], new Vector2(-1.1f, -2.3f), Quaternion.identity);
			StartCoroutine(DetectCollisions());
		}
		else if (ColorName == "fcolor_1y3_3(Clone)" || ColorName == "mcolor_1y3_3(Clone)") {
			collisionDetection = false;
			Instantiate(AnimationsScript.mixtureAnimations[Random.Range(14, 16)], gameObject.transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
			ColumnJump();
			crabColor1 = Instantiate(FallingScript.colors[9], new Vector2(1.1f, -2.3f), Quaternion.identity);
			crabColor2 = Instantiate(FallingScript.colors[9], new Vector2(-1.1f, -2.3f), Quaternion.identity);
			StartCoroutine(DetectCollisions());
		}
		else if (ColorName == "fcolor_1y3_2(Clone)" || ColorName == "mcolor_1y3_2(Clone)") {
			collisionDetection = false;
			Instantiate(AnimationsScript.mixtureAnimations[20], gameObject.transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
			ColumnJump();
			crabColor1 = Instantiate(FallingScript.colors[13], new Vector2(1.1f, -2.3f), Quaternion.identity);
			crabColor2 = Instantiate(FallingScript.colors[13], new Vector2(-1.1f, -2.3f), Quaternion.identity);
			StartCoroutine(DetectCollisions());
		}
		else if (ColorName == "fcolor_2y3_2(Clone)" || ColorName == "mcolor_2y3_2(Clone)") {
			collisionDetection = false;
			Instantiate(AnimationsScript.mixtureAnimations[Random.Range(16, 18)], gameObject.transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
			ColumnJump();
			crabColor1 = Instantiate(FallingScript.colors[10], new Vector2(1.1f, -2.3f), Quaternion.identity);
			crabColor2 = Instantiate(FallingScript.colors[10], new Vector2(-1.1f, -2.3f), Quaternion.identity);
			StartCoroutine(DetectCollisions());
		}
		else if (ColorName == "fcolor_2y3_3(Clone)" || ColorName == "mcolor_2y3_3(Clone)") {
			collisionDetection = false;
			Instantiate(AnimationsScript.mixtureAnimations[18], gameObject.transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
			ColumnJump();
			crabColor1 = Instantiate(FallingScript.colors[11], new Vector2(1.1f, -2.3f), Quaternion.identity);
			crabColor2 = Instantiate(FallingScript.colors[11], new Vector2(-1.1f, -2.3f), Quaternion.identity);
			StartCoroutine(DetectCollisions());
		}
		else if (ColorName == "fcolor_2y3_1(Clone)" || ColorName == "mcolor_2y3_1(Clone)") {
			collisionDetection = false;
			Instantiate(AnimationsScript.mixtureAnimations[21], gameObject.transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
			ColumnJump();
			crabColor1 = Instantiate(FallingScript.colors[14], new Vector2(1.1f, -2.3f), Quaternion.identity);
			crabColor2 = Instantiate(FallingScript.colors[14], new Vector2(-1.1f, -2.3f), Quaternion.identity);
			StartCoroutine(DetectCollisions());
		}
		else if (ColorName == "fcolor_4(Clone)" || ColorName == "mcolor_4(Clone)") {
			collisionDetection = false;
			Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(CollisionsScript.MixSounds[Random.Range(1, 7)], transform.position);
			ColumnJump();
			crabColor1 = Instantiate(FallingScript.colors[15], new Vector2(1.1f, -2.3f), Quaternion.identity);
			crabColor2 = Instantiate(FallingScript.colors[15], new Vector2(-1.1f, -2.3f), Quaternion.identity);
			StartCoroutine(DetectCollisions());
		}
	}

	void ColumnJump() {
		// Lifts every Fallen_Color object whose x equals exactly 1.1 or -1.1 by 0.9, so y -2.3
		// becomes -1.4. Because the test is exact float equality, an object that has drifted off
		// those x values stays put.
		GameObject[] ColorsInColumn = GameObject.FindGameObjectsWithTag("Fallen_Color");
		foreach(GameObject ColorInColumn in ColorsInColumn) {
			if (ColorInColumn.gameObject.transform.position.x == -1.1f || ColorInColumn.gameObject.transform.position.x == 1.1f) {
				ColorInColumn.gameObject.GetComponent<Transform>().position = new Vector2(ColorInColumn.gameObject.transform.position.x, ColorInColumn.gameObject.transform.position.y + .9f);
			}
		}
	}

	void RestartWalking() {
		// Positive again, so the force points left, at 0.15 instead of the field default 0.1.
		crabSpeed = .15f;
	}

	public IEnumerator DetectCollisions() {
		yield return new WaitForSeconds(.2f);
		collisionDetection = true;
	}
}
