/*
 * Resolves what happens when a colour object carrying this component touches another object, by
 * matching the two objects' names against a fixed table of colour pairs. Each instance reloads two
 * shared arrays of mix and failure sounds in Start and removes itself one second later, so it only
 * handles contacts made in that window. A matched pair destroys one or both objects, spawns an
 * animation and often a new colour prefab, shows a score popup and adds points to
 * ScoreScript.scoreCount. A failed pair plays a failure sound, moves this object to finalPosition
 * and lets it try again. The hasCollided latch lets at most one contact be resolved at a time.
 */
using UnityEngine;

/// <summary>
/// The same script sits on base colours, mixed colours and the gray object; which branch runs
/// depends only on this object's name and the name of whatever it hits.
/// </summary>
public class MonkeyCollisionsScript : MonoBehaviour {

	/// <summary>
	/// Holds the score popup found by name after a mix so it can be given a two-second lifetime; it
	/// keeps only the last popup found and is never read anywhere else.
	/// </summary>
	public GameObject scoreDisplay;
	/// <summary>
	/// Shared by all instances and rewritten by every Start call, so the last instance to start
	/// owns the array. Index 0 is played only for same-colour pairs; all other mixes pick from
	/// indices 1 to 6.
	/// </summary>
	public static AudioClip[] MixSounds;
	/// <summary>
	/// Eight failure clips; every failure branch picks one with Random.Range(0, 8), which for
	/// integers returns 0 to 7, so all entries can be chosen.
	/// </summary>
	public static AudioClip[] MixFailureSounds;
	/// <summary>
	/// This class only reads this value: failure branches move this object back to it and gray
	/// results spawn there. Being a static Vector2, it is (0, 0) until something outside this class
	/// assigns it.
	/// </summary>
	public static Vector2 finalPosition;

	/// <summary>
	/// One-shot latch for OnCollisionEnter2D. Successful mixes leave it true. Failures and contacts
	/// with a "Falling_Color"-tagged object set it back to false so the object can try again.
	/// </summary>
	public bool hasCollided;

	/// <summary>
	/// Runs once per instance when it starts; it arms the self-removal timer and reloads both
	/// shared sound arrays.
	/// </summary>
	void Start(){
		hasCollided = false;
		// Schedules removal of this component, not of its GameObject, after one second; from then
		// on the object no longer reacts to contacts through this script.
		Invoke ("DestroyThis", 1.0f);

		//Audio for the mixes
		MixSounds = new AudioClip[7];
		// The resource names match the indices here, so "Audio/Mix_0" lands in slot 0, the clip
		// reserved for same-colour mixes. A missing or non-audio resource leaves a null entry,
		// because the as-cast yields null.
		MixSounds[0] = Resources.Load ("Audio/Mix_0") as AudioClip;
		MixSounds[1] = Resources.Load ("Audio/Mix_1") as AudioClip;
		MixSounds[2] = Resources.Load ("Audio/Mix_2") as AudioClip;
		MixSounds[3] = Resources.Load ("Audio/Mix_3") as AudioClip;
		MixSounds[4] = Resources.Load ("Audio/Mix_4") as AudioClip;
		MixSounds[5] = Resources.Load ("Audio/Mix_5") as AudioClip;
		MixSounds[6] = Resources.Load ("Audio/Mix_6") as AudioClip;
	
		//Audio for the failures
		MixFailureSounds = new AudioClip[8];
		// Failure clip names are numbered from 1 while slots start at 0, so "Audio/MixF_1" fills
		// index 0 and "Audio/MixF_8" fills index 7.
		MixFailureSounds[0] = Resources.Load ("Audio/MixF_1") as AudioClip;
		MixFailureSounds[1] = Resources.Load ("Audio/MixF_2") as AudioClip;
		MixFailureSounds[2] = Resources.Load ("Audio/MixF_3") as AudioClip;
		MixFailureSounds[3] = Resources.Load ("Audio/MixF_4") as AudioClip;
		MixFailureSounds[4] = Resources.Load ("Audio/MixF_5") as AudioClip;
		MixFailureSounds[5] = Resources.Load ("Audio/MixF_6") as AudioClip;
		MixFailureSounds[6] = Resources.Load ("Audio/MixF_7") as AudioClip;
		MixFailureSounds[7] = Resources.Load ("Audio/MixF_8") as AudioClip;
	
	}
	
	/// <summary>
	/// Target of the Invoke in Start. Destroy(this) removes only this component; the colour object
	/// stays in the scene.
	/// </summary>
	void DestroyThis(){
		Destroy (this);
	}

	/// <summary>
	/// Unity calls this when a 2D collision starts. mix.gameObject is the other object, and its
	/// name decides the outcome. The first branch that matches wins, and any branch may spawn
	/// several prefabs and change the global score. Unity defers Destroy until the end of the
	/// frame, so later lines in a branch can still read mix.gameObject.transform.position after
	/// both objects have been scheduled for destruction.
	/// </summary>
	void OnCollisionEnter2D(Collision2D mix){

		// Blocks a second contact from running the table while an earlier one is still being
		// resolved.
		if (!hasCollided) {
		
		// The latch is set before any branching. If this object's name matches no base branch
		// below, nothing runs and it stays true, so every later contact is ignored.
		hasCollided = true;
		// monkeyColor is this object and fallingColor is the object it touched; all name checks
		// below compare these two.
		GameObject monkeyColor = gameObject;
		GameObject fallingColor = mix.gameObject;


		// The table only runs when the other object is not tagged "Falling_Color". A contact with
		// such an object falls to the final else, which only clears the latch.
		if(fallingColor.gameObject.tag != "Falling_Color"){

				// Touching an object named "line_protector(Clone)" swaps this component for
				// CollisionsScript. Because this if heads the else-if chain, no colour mixing
				// happens on that contact.
				if (fallingColor.name == "line_protector(Clone)") {
					// Removing this component first and then adding CollisionsScript hands all
					// later contact handling for this object to the other script. The latch on the
					// removed component stays true.
					Destroy (gameObject.GetComponent<MonkeyCollisionsScript> ());
					gameObject.AddComponent<CollisionsScript> ();
				}
		

		// -------------------------first----------------------------------

		//Base 1: Red (3) - Any
		else if(monkeyColor.name == "fcolor_1(Clone)"){
			// + (same color) 
			if(fallingColor.name == "fcolor_1(Clone)"){
					// Red with red: both are removed and no new colour is spawned. Animation 0 and
					// sound 0 mark the same-colour case, and the pair is worth 25 points.
					Destroy(monkeyColor);
					Destroy(fallingColor);
					// The animation appears where the other object was, which Unity's deferred
					// Destroy still allows reading here.
					Instantiate(AnimationsScript.mixtureAnimations[0], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [0], transform.position);
					// Score popups for the base pairs spawn at (0, 4); the special-tier pairs
					// further down use (0, 2).
					Instantiate (FallingScript.scores [0], new Vector2 (0, 4), Quaternion.identity);
					// Instantiate appends "(Clone)" to the prefab name, so this lookup works only
					// when FallingScript.scores[0] is named "25_p_1". Find returns the first
					// active object with that name.
					scoreDisplay = GameObject.Find ("25_p_1(Clone)");
					// The popup is removed two seconds after the mix; the new clone itself is
					// never referenced directly.
					Destroy (scoreDisplay, 2.0f);
					// Points go to ScoreScript's static counter, for example 100 becomes 125 after
					// this pair.
					ScoreScript.scoreCount += 25;
			} 
			// + 2
			else if (fallingColor.name == "fcolor_2(Clone)"){
					// Red with blue: both are removed, FallingScript.colors[3] is spawned in their
					// place, and the pair scores 50.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					// Integer Random.Range excludes its upper bound, so (1, 4) picks animation 1,
					// 2 or 3.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(1,4)], mix.gameObject.transform.position, Quaternion.identity);
				// (1, 7) yields indices 1 to 6, which never selects clip 0, the same-colour sound.
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					// The mixed colour appears at the other object's position, so it replaces the
					// pair where they met.
					Instantiate (FallingScript.colors [3], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [3], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_1y2(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 50;
			}

			// + 3
			else if (fallingColor.name == "fcolor_3(Clone)"){
					// Red with yellow: animation 4 or 5, colors[4] and 50 points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(4,6)], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [4], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [4], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_1y3(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 50;
			}

			// + 1y2
			else if (fallingColor.name == "fcolor_1y2(Clone)" || fallingColor.name == "mcolor_1y2(Clone)") {
					// Red with the 1y2 mix: the f- and m-prefixed names of that mix are treated
					// alike. Animation 8 or 9, colors[6] and 25 points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(8,10)], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [6], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [6], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_1y2_1(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 25;
			}

			// + 1y3
			else if (fallingColor.name == "fcolor_1y3(Clone)" || fallingColor.name == "mcolor_1y3(Clone)") {
					// Red with the 1y3 mix: animation 12 or 13, colors[8] and 25 points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(12,14)], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [8], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [8], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_1y3_1(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 25;
			}
			// + 2y3
			else if (fallingColor.name == "fcolor_2y3(Clone)" || fallingColor.name == "mcolor_2y3(Clone)") {
					// Red with the 2y3 mix uses the fixed animation 21 instead of a random range,
					// spawns colors[14] and scores 50.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[21], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [14], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [14], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_2y3_1(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 50;
			}
			// + gray
			else if (fallingColor.name == "mcolor_4(Clone)") {
					// Red meeting "mcolor_4(Clone)" removes only this object; the other one stays.
					// Animation 22 plays there and colors[15] is spawned at finalPosition, with no
					// points awarded.
					Destroy (monkeyColor);
					Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [15], finalPosition, Quaternion.identity);
			}
			// + failures
			else {
				// Reached for any name not listed above. One of the eight failure clips is picked,
				// indices 0 to 7.
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixFailureSounds [Random.Range(0,8)], transform.position);
				// This object is sent back to finalPosition and the latch is cleared, so its next
				// contact is evaluated again.
				monkeyColor.transform.position = finalPosition;
				hasCollided = false;

			}

		}

			
		// ---------------------------------second------------------------------
		//Base 2: Blue (2)

		else if(monkeyColor.name == "fcolor_2(Clone)"){
			// + 1
			if(fallingColor.name == "fcolor_1(Clone)"){
					// Blue with red gives exactly what red with blue gives: animation 1 to 3,
					// colors[3], scores[3] and 50 points. So which of the two objects runs the
					// table does not change the result.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(1,4)], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [3], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [3], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_1y2(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 50;
			}
			// + (same color) 
			else if (fallingColor.name == "fcolor_2(Clone)"){
					// Blue with blue: same-colour handling with scores[1], the popup "25_p_2" and
					// 25 points; nothing new is spawned.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[0], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [0], transform.position);
					Instantiate (FallingScript.scores [1], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_2(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 25;

			}
			// + 3
			else if (fallingColor.name == "fcolor_3(Clone)"){
					// Blue with yellow: animation 6 or 7, colors[5] and 50 points, as in the
					// yellow-with-blue branch further down.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(6,8)], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [5], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [5], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_2y3(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 50;
			}

			// + 1y2
			else if (fallingColor.name == "fcolor_1y2(Clone)" || fallingColor.name == "mcolor_1y2(Clone)") {
					// Blue with the 1y2 mix: animation 10 or 11, colors[7] and 25 points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(10,12)], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [7], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [7], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_1y2_2(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 25;
			}

			// + 2y3
			else if (fallingColor.name == "fcolor_2y3(Clone)" || fallingColor.name == "mcolor_2y3(Clone)") {
					// Blue with the 2y3 mix: animation 16 or 17, colors[10] and 25 points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(16,18)], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [10], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [10], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_2y3_2(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 25;

			}
			// + 1y3
			else if (fallingColor.name == "fcolor_1y3(Clone)" || fallingColor.name == "mcolor_1y3(Clone)") {
					// Blue with the 1y3 mix uses the fixed animation 20, spawns colors[13] and
					// scores 50.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[20], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [13], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [13], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_1y3_2(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 50;
			}
			// + gray
			else if (fallingColor.name == "mcolor_4(Clone)") {
					// Gray contact for blue: only this object is removed and colors[15] appears at
					// finalPosition.
					Destroy (monkeyColor);
					Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [15], finalPosition, Quaternion.identity);
			}

			// + failures
			else {
				// Unlisted partners for blue, such as the "fcolor_4" name or any special-tier mix,
				// bounce back to finalPosition and can retry.
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixFailureSounds [Random.Range(0,8)], transform.position);
				monkeyColor.transform.position = finalPosition;
				hasCollided = false;


			}
		}


		// -------------------------------------third----------------------------
		//Base 3: Yellow (4)

		else if(monkeyColor.name == "fcolor_3(Clone)"){
			// + 1
			if(fallingColor.name == "fcolor_1(Clone)"){
					// Yellow with red matches red with yellow: animation 4 or 5, colors[4],
					// scores[4] and 50 points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(4,6)], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [4], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [4], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_1y3(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 50;
			}
			// + 2
			else if (fallingColor.name == "fcolor_2(Clone)"){
					// Yellow with blue matches blue with yellow: animation 6 or 7, colors[5] and
					// 50 points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(6,8)], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [5], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [5], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_2y3(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 50;
			}
			// + 3
			else if (fallingColor.name == "fcolor_3(Clone)"){
					// Yellow with yellow: scores[2], the popup "25_p_3" and 25 points; the pair
					// simply vanishes.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[0], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [0], transform.position);
					Instantiate (FallingScript.scores [2], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_3(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 25;
			}
			// + 2y3
			else if (fallingColor.name == "fcolor_2y3(Clone)" || fallingColor.name == "mcolor_2y3(Clone)") {
					// Yellow with the 2y3 mix: fixed animation 18, colors[11] and 25 points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[18], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [11], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [11], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_2y3_3(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 25;

			}
			// + 1y3
			else if (fallingColor.name == "fcolor_1y3(Clone)" || fallingColor.name == "mcolor_1y3(Clone)") {
					// Yellow with the 1y3 mix: animation 14 or 15, colors[9] and 25 points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(14,16)], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [9], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [9], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_1y3_3(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 25;
			}
			// + 1y2
			else if (fallingColor.name == "fcolor_1y2(Clone)" || fallingColor.name == "mcolor_1y2(Clone)") {
					// Yellow with the 1y2 mix: fixed animation 19, colors[12] and 50 points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[19], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [12], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [12], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_1y2_3(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 50;
			}
			// + gray
			else if (fallingColor.name == "mcolor_4(Clone)") {
					// Gray contact for yellow follows the same pattern: this object goes, the gray
					// one stays, and colors[15] appears at finalPosition.
					Destroy (monkeyColor);
					Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [15], finalPosition, Quaternion.identity);
			}
			// + failures
			else {
				// Failure path for yellow: sound, return to finalPosition, latch cleared.
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixFailureSounds [Random.Range(0,8)], transform.position);
				monkeyColor.transform.position = finalPosition;
				hasCollided = false;


			}
		}

		// -----------------------fourth-------------------------------------
		//Base 4: Purple (1y2)

		else if(monkeyColor.name == "fcolor_1y2(Clone)" || monkeyColor.name == "mcolor_1y2(Clone)"){
			// + 1
			if(fallingColor.name == "fcolor_1(Clone)"){
					// This base accepts both the f- and m-prefixed 1y2 names for this object as
					// well. With red it matches red with 1y2: animation 8 or 9, colors[6] and 25
					// points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(8,10)], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [6], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [6], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_1y2_1(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 25;
			}
			// + 2
			else if (fallingColor.name == "fcolor_2(Clone)"){
					Destroy (monkeyColor);
					Destroy (fallingColor);
					// Unlike the other branches, this animation spawns at this object's own
					// position rather than the other object's. The rest matches blue with 1y2:
					// colors[7] and 25 points.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(10,12)], gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [7], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [7], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_1y2_2(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 25;
			}
			// + 3
			else if (fallingColor.name == "fcolor_3(Clone)"){
					// 1y2 with yellow matches yellow with 1y2: animation 19, colors[12],
					// scores[12] and 50 points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[19], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [12], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [12], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_1y2_3(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 50;
			}
			// + 1y2
			else if (fallingColor.name == "fcolor_1y2(Clone)" || fallingColor.name == "mcolor_1y2(Clone)") {
					// Two 1y2 mixes score 100 through scores[15]; no colour is spawned, so both
					// disappear.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[0], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [0], transform.position);
					Instantiate (FallingScript.scores [15], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("100_p_1y2(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 100;
			}

			// + gray
			else if (fallingColor.name == "mcolor_4(Clone)") {
					// Gray contact for the 1y2 mix: only this object is removed and colors[15] is
					// spawned at finalPosition.
					Destroy (monkeyColor);
					Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [15], finalPosition, Quaternion.identity);
			}

			// + failures
			else {
				// 1y2 meeting 1y3 or 2y3 lands here, because no branch above lists those names;
				// the object is sent back and may retry.
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixFailureSounds [Random.Range(0,8)], transform.position);
				monkeyColor.transform.position = finalPosition;
				hasCollided = false;

			}
		}

		//--------------------------------fifth---------------------------------
		//Base 5: Orange (1y3)

		else if(monkeyColor.name == "fcolor_1y3(Clone)" || monkeyColor.name == "mcolor_1y3(Clone)"){
			// + 1
			if(fallingColor.name == "fcolor_1(Clone)"){
					// 1y3 with red matches red with 1y3: animation 12 or 13, colors[8] and 25
					// points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(12,14)], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [8], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [8], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_1y3_1(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 25;
			}
			// + 3
			else if (fallingColor.name == "fcolor_3(Clone)"){
					// 1y3 with yellow matches yellow with 1y3: animation 14 or 15, colors[9] and
					// 25 points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(14,16)], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [9], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [9], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_1y3_3(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 25;
			}
			// + 2
			else if (fallingColor.name == "fcolor_2(Clone)"){
					// 1y3 with blue matches blue with 1y3: animation 20, colors[13] and 50 points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[20], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [13], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [13], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_1y3_2(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 50;
			}
			// + 1y3
			else if (fallingColor.name == "fcolor_1y3(Clone)" || fallingColor.name == "mcolor_1y3(Clone)") {
					// Two 1y3 mixes score 100 through scores[16] and leave no new colour.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[0], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [0], transform.position);
					Instantiate (FallingScript.scores [16], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("100_p_1y3(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 100;
			}
			// + gray
			else if (fallingColor.name == "mcolor_4(Clone)") {
					// Gray contact: this object is removed, the gray one stays, and colors[15]
					// appears at finalPosition.
					Destroy (monkeyColor);
					Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [15], finalPosition, Quaternion.identity);
			}
			// + failures
			else {
				// 1y3 meeting 1y2 or 2y3 fails here and is sent back to finalPosition.
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixFailureSounds [Random.Range(0,8)], transform.position);
				monkeyColor.transform.position = finalPosition;
				hasCollided = false;

			}
		}



		//-----------------------sixth----------------------------------
		//Base 6: Green (2y3)
		
		else if(monkeyColor.name == "fcolor_2y3(Clone)" || monkeyColor.name == "mcolor_2y3(Clone)"){
			// + 2
			if(fallingColor.name == "fcolor_2(Clone)"){
					// 2y3 with blue matches blue with 2y3: animation 16 or 17, colors[10] and 25
					// points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(16,18)], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [10], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [10], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_2y3_2(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 25;
			}
			// + 3
			else if (fallingColor.name == "fcolor_3(Clone)"){
					// 2y3 with yellow matches yellow with 2y3: animation 18, colors[11] and 25
					// points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[18], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [11], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [11], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_2y3_3(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 25;
			}
			// + 1
			else if (fallingColor.name == "fcolor_1(Clone)"){
					// 2y3 with red matches red with 2y3: animation 21, colors[14] and 50 points.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[21], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [14], mix.gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [14], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_2y3_1(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 50;
			}
			// + 2y3
			else if (fallingColor.name == "fcolor_2y3(Clone)" || fallingColor.name == "mcolor_2y3(Clone)") {
					// Two 2y3 mixes score 100 through scores[17] and leave nothing behind.
					Destroy (monkeyColor);
					Destroy (fallingColor);
					Instantiate(AnimationsScript.mixtureAnimations[0], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [0], transform.position);
					Instantiate (FallingScript.scores [17], new Vector2 (0, 4), Quaternion.identity);
					scoreDisplay = GameObject.Find ("100_p_2y3(Clone)");
					Destroy (scoreDisplay, 2.0f);
					ScoreScript.scoreCount += 100;
			}
			// + gray
			else if (fallingColor.name == "mcolor_4(Clone)") {
					// Gray contact for 2y3 behaves like the other bases: only this object is
					// removed.
					Destroy (monkeyColor);
					Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
					Instantiate (FallingScript.colors [15], finalPosition, Quaternion.identity);
			}
			// + failures
			else {
				// 2y3 meeting 1y2 or 1y3 fails and returns to finalPosition.
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixFailureSounds [Random.Range(0,8)], transform.position);
				monkeyColor.transform.position = finalPosition;
				hasCollided = false;

			}
		}

		// special mixtures

		//seventh----------------------------

		else if (monkeyColor.name == "mcolor_1y2_1(Clone)" || monkeyColor.name == "fcolor_1y2_1(Clone)") {
			// Special tier: the only scoring match is another object with the same "1y2_1" name,
			// in either prefix. Every other partner except the gray one fails.
			if(fallingColor.name == "mcolor_1y2_1(Clone)" || fallingColor.name == "fcolor_1y2_1(Clone)"){
				Destroy(monkeyColor);
				Destroy(fallingColor);

				Instantiate(AnimationsScript.mixtureAnimations[0], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [0], transform.position);
				// Special-tier popups spawn at (0, 2), two units lower than the base popups at (0,
				// 4).
				Instantiate (FallingScript.scores [18], new Vector2 (0, 2), Quaternion.identity);
				scoreDisplay = GameObject.Find ("150_p_1y2_1(Clone)");
				Destroy (scoreDisplay, 2.0f);
				// The 1y2_1 pair adds 150 points, for example 200 becomes 350.
				ScoreScript.scoreCount += 150;
			}
			//gray
			else if (fallingColor.name == "mcolor_4(Clone)") {
				// The gray rule applies to special-tier objects too: only this object is removed
				// and colors[15] appears at finalPosition.
				Destroy (monkeyColor);
				Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
				Instantiate (FallingScript.colors [15], finalPosition, Quaternion.identity);
			}
			// + failures
			else {
				// Any different special-tier name, or a plain colour, fails here and the object
				// can retry.
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixFailureSounds [Random.Range(0,8)], transform.position);
				monkeyColor.transform.position = finalPosition;
				hasCollided = false;

			}
		}

		//eighth-------------------------------

		else if (monkeyColor.name == "mcolor_1y2_2(Clone)" || monkeyColor.name == "fcolor_1y2_2(Clone)") {
			// A matching 1y2_2 pair uses scores[19] and adds 150 points.
			if(fallingColor.name == "mcolor_1y2_2(Clone)" || fallingColor.name == "fcolor_1y2_2(Clone)"){
				Destroy(monkeyColor);
				Destroy(fallingColor);

				Instantiate(AnimationsScript.mixtureAnimations[0], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [0], transform.position);
				Instantiate (FallingScript.scores [19], new Vector2 (0, 2), Quaternion.identity);
				scoreDisplay = GameObject.Find ("150_p_1y2_2(Clone)");
				Destroy (scoreDisplay, 2.0f);
				ScoreScript.scoreCount += 150;
			}

			//gray
			else if (fallingColor.name == "mcolor_4(Clone)"){
				// Gray contact for 1y2_2: only this object is removed.
				Destroy(monkeyColor);
				Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
				Instantiate (FallingScript.colors [15], finalPosition, Quaternion.identity);
			}
			// + failures
			else {
				// Failure path for 1y2_2: sound, return to finalPosition, latch cleared.
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixFailureSounds [Random.Range(0,8)], transform.position);
				monkeyColor.transform.position = finalPosition;
				hasCollided = false;

			}
		}

		//ninth--------------------------

		else if (monkeyColor.name == "mcolor_1y3_1(Clone)" || monkeyColor.name == "fcolor_1y3_1(Clone)") {
			// A matching 1y3_1 pair uses scores[20] and adds 150 points.
			if(fallingColor.name == "mcolor_1y3_1(Clone)" ||fallingColor.name == "fcolor_1y3_1(Clone)"){
				Destroy(monkeyColor);
				Destroy(fallingColor);

				Instantiate(AnimationsScript.mixtureAnimations[0], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [0], transform.position);
				Instantiate (FallingScript.scores [20], new Vector2 (0, 2), Quaternion.identity);
				scoreDisplay = GameObject.Find ("150_p_1y3_1(Clone)");
				Destroy (scoreDisplay, 2.0f);
				ScoreScript.scoreCount += 150;
			}
			//gray
			else if (fallingColor.name == "mcolor_4(Clone)"){
				// Gray contact for 1y3_1: only this object is removed.
				Destroy(monkeyColor);
				Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
				Instantiate (FallingScript.colors [15], finalPosition, Quaternion.identity);
			}
			// + failures
			else {
				// Failure path for 1y3_1.
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixFailureSounds [Random.Range(0,8)], transform.position);
				monkeyColor.transform.position = finalPosition;
				hasCollided = false;

			}
		}

		//tenth--------------------------

		else if (monkeyColor.name == "mcolor_1y3_3(Clone)" || monkeyColor.name == "fcolor_1y3_3(Clone)") {
			// A matching 1y3_3 pair uses scores[21] and adds 150 points.
			if(fallingColor.name == "mcolor_1y3_3(Clone)" ||fallingColor.name == "fcolor_1y3_3(Clone)"){
				Destroy(monkeyColor);
				Destroy(fallingColor);

				Instantiate(AnimationsScript.mixtureAnimations[0], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [0], transform.position);
				Instantiate (FallingScript.scores [21], new Vector2 (0, 2), Quaternion.identity);
				scoreDisplay = GameObject.Find ("150_p_1y3_3(Clone)");
				Destroy (scoreDisplay, 2.0f);
				ScoreScript.scoreCount += 150;
			}
			//gray
			else if (fallingColor.name == "mcolor_4(Clone)"){
				// Gray contact for 1y3_3: only this object is removed.
				Destroy(monkeyColor);
				Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
				Instantiate (FallingScript.colors [15], finalPosition, Quaternion.identity);
			}
			// + failures
			else {
				// Failure path for 1y3_3.
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixFailureSounds [Random.Range(0,8)], transform.position);
				monkeyColor.transform.position = finalPosition;
				hasCollided = false;

			}
		}

		//eleventh-------------------------

		else if (monkeyColor.name == "mcolor_2y3_2(Clone)" || monkeyColor.name == "fcolor_2y3_2(Clone)") {
			// A matching 2y3_2 pair uses scores[22] and adds 150 points.
			if(fallingColor.name == "mcolor_2y3_2(Clone)" ||fallingColor.name == "fcolor_2y3_2(Clone)"){
				Destroy(monkeyColor);
				Destroy(fallingColor);

				Instantiate(AnimationsScript.mixtureAnimations[0], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [0], transform.position);
				Instantiate (FallingScript.scores [22], new Vector2 (0, 2), Quaternion.identity);
				scoreDisplay = GameObject.Find ("150_p_2y3_2(Clone)");
				Destroy (scoreDisplay, 2.0f);
				ScoreScript.scoreCount += 150;
			}
			//gray
			else if (fallingColor.name == "mcolor_4(Clone)"){
				// Gray contact for 2y3_2: only this object is removed.
				Destroy(monkeyColor);
				Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
				Instantiate (FallingScript.colors [15], finalPosition, Quaternion.identity);
			}
			// + failures
			else {
				// Failure path for 2y3_2.
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixFailureSounds [Random.Range(0,8)], transform.position);
				monkeyColor.transform.position = finalPosition;
				hasCollided = false;

			}
		}

		//twelfth-------------------------

		else if (monkeyColor.name == "mcolor_2y3_3(Clone)" || monkeyColor.name == "fcolor_2y3_3(Clone)") {
			// A matching 2y3_3 pair uses scores[23] and adds 150 points.
			if(fallingColor.name == "mcolor_2y3_3(Clone)" ||fallingColor.name == "fcolor_2y3_3(Clone)"){
				Destroy(monkeyColor);
				Destroy(fallingColor);

				Instantiate(AnimationsScript.mixtureAnimations[0], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [0], transform.position);
				Instantiate (FallingScript.scores [23], new Vector2 (0, 2), Quaternion.identity);
				scoreDisplay = GameObject.Find ("150_p_2y3_3(Clone)");
				Destroy (scoreDisplay, 2.0f);
				ScoreScript.scoreCount += 150;
			}
			//gray
			else if (fallingColor.name == "mcolor_4(Clone)"){
				// Gray contact for 2y3_3: only this object is removed.
				Destroy(monkeyColor);
				Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
				Instantiate (FallingScript.colors [15], finalPosition, Quaternion.identity);
			}
			// + failures
			else {
				// Failure path for 2y3_3.
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixFailureSounds [Random.Range(0,8)], transform.position);
				monkeyColor.transform.position = finalPosition;
				hasCollided = false;

			}
		}

		//thirteenth-----------------

		else if (monkeyColor.name == "mcolor_1y2_3(Clone)" || monkeyColor.name == "fcolor_1y2_3(Clone)") {
			//same color
			if(fallingColor.name == "mcolor_1y2_3(Clone)" ||fallingColor.name == "fcolor_1y2_3(Clone)"){
				// 1y2_3 is one of three top-tier names (with 1y3_2 and 2y3_1) that also react to
				// each other. A same-name pair scores 250 through scores[24].
				Destroy(monkeyColor);
				Destroy(fallingColor);

				Instantiate(AnimationsScript.mixtureAnimations[0], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [0], transform.position);
				Instantiate (FallingScript.scores [24], new Vector2 (0, 2), Quaternion.identity);
				scoreDisplay = GameObject.Find ("250_p_1y2_3(Clone)");
				Destroy (scoreDisplay, 2.0f);
				ScoreScript.scoreCount += 250;
			}// 1y3 - 2
			else if (fallingColor.name == "mcolor_1y3_2(Clone)" ||fallingColor.name == "fcolor_1y3_2(Clone)"){
				// Crossing 1y2_3 with 1y3_2 removes both objects. Unlike the gray branches,
				// colors[15] spawns at the contact point rather than at finalPosition, and no
				// points are given.
				Destroy(monkeyColor);
				Destroy(fallingColor);
				Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
				Instantiate (FallingScript.colors [15], mix.gameObject.transform.position, Quaternion.identity);
			}//2y3 - 1
			else if (fallingColor.name == "mcolor_2y3_1(Clone)" ||fallingColor.name == "fcolor_2y3_1(Clone)"){
				// Crossing 1y2_3 with 2y3_1 is handled the same way: both removed, colors[15] at
				// the contact point.
				Destroy(monkeyColor);
				Destroy(fallingColor);
				Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
				Instantiate (FallingScript.colors [15], mix.gameObject.transform.position, Quaternion.identity);
			}
			//gray
			else if (fallingColor.name == "mcolor_4(Clone)"){
				// A gray partner still only removes this object and spawns colors[15] at
				// finalPosition.
				Destroy(monkeyColor);
				Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
				Instantiate (FallingScript.colors [15], finalPosition, Quaternion.identity);
			}
			// + failures
			else {
				// Any other partner fails and sends the 1y2_3 object back.
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixFailureSounds [Random.Range(0,8)], transform.position);
				monkeyColor.transform.position = finalPosition;
				hasCollided = false;

			}
		}

		//fourteenth----------------

		else if (monkeyColor.name == "mcolor_1y3_2(Clone)" || monkeyColor.name == "fcolor_1y3_2(Clone)") {
			//same
			if(fallingColor.name == "mcolor_1y3_2(Clone)" ||fallingColor.name == "fcolor_1y3_2(Clone)"){
				// A same-name 1y3_2 pair scores 250 through scores[25].
				Destroy(monkeyColor);
				Destroy(fallingColor);

				Instantiate(AnimationsScript.mixtureAnimations[0], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [0], transform.position);

				Instantiate (FallingScript.scores [25], new Vector2 (0, 2), Quaternion.identity);
				scoreDisplay = GameObject.Find ("250_p_1y3_2(Clone)");
				Destroy (scoreDisplay, 2.0f);
				ScoreScript.scoreCount += 250;
			}
			//1y2 - 2y3
			else if (fallingColor.name == "mcolor_1y2_3(Clone)" ||fallingColor.name == "fcolor_1y2_3(Clone)"){
				// 1y3_2 with 1y2_3 mirrors the cross case above: both removed, colors[15] at the
				// contact point.
				Destroy(monkeyColor);
				Destroy(fallingColor);
				Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
				Instantiate (FallingScript.colors [15], mix.gameObject.transform.position, Quaternion.identity);
			}
			//2y3
			else if (fallingColor.name == "mcolor_2y3_1(Clone)" ||fallingColor.name == "fcolor_2y3_1(Clone)"){
				// 1y3_2 with 2y3_1: both removed, colors[15] at the contact point.
				Destroy(monkeyColor);
				Destroy(fallingColor);
				Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
				Instantiate (FallingScript.colors [15], mix.gameObject.transform.position, Quaternion.identity);
			}
			//gray
			else if (fallingColor.name == "mcolor_4(Clone)"){
				// Gray contact for 1y3_2: only this object is removed.
				Destroy(monkeyColor);
				Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
				Instantiate (FallingScript.colors [15], finalPosition, Quaternion.identity);
			}
			// + failures
			else {
				// Failure path for 1y3_2.
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixFailureSounds [Random.Range(0,8)], transform.position);
				monkeyColor.transform.position = finalPosition;
				hasCollided = false;

			}
		}

		//fifteenth--------------

		else if (monkeyColor.name == "mcolor_2y3_1(Clone)" || monkeyColor.name == "fcolor_2y3_1(Clone)") {
			//same
			if(fallingColor.name == "mcolor_2y3_1(Clone)" ||fallingColor.name == "fcolor_2y3_1(Clone)"){
				// A same-name 2y3_1 pair scores 250 through scores[26].
				Destroy(monkeyColor);
				Destroy(fallingColor);

				Instantiate(AnimationsScript.mixtureAnimations[0], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [0], transform.position);
				Instantiate (FallingScript.scores [26], new Vector2 (0, 2), Quaternion.identity);
				scoreDisplay = GameObject.Find ("250_p_2y3_1(Clone)");
				Destroy (scoreDisplay, 2.0f);
				ScoreScript.scoreCount += 250;
			}
			//1y2 - 3
			else if (fallingColor.name == "mcolor_1y2_3(Clone)" ||fallingColor.name == "fcolor_1y2_3(Clone)"){
				// 2y3_1 with 1y2_3: both removed, colors[15] at the contact point, so the three
				// top-tier names cross in every pairing.
				Destroy(monkeyColor);
				Destroy(fallingColor);
				Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
				Instantiate (FallingScript.colors [15], mix.gameObject.transform.position, Quaternion.identity);
			}
			//1y3 - 2
			else if (fallingColor.name == "mcolor_1y3_2(Clone)" ||fallingColor.name == "fcolor_1y3_2(Clone)"){
				// 2y3_1 with 1y3_2: both removed, colors[15] at the contact point.
				Destroy(monkeyColor);
				Destroy(fallingColor);
				Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
				Instantiate (FallingScript.colors [15], mix.gameObject.transform.position, Quaternion.identity);
			}
			//gray
			else if (fallingColor.name == "mcolor_4(Clone)"){
				// Gray contact for 2y3_1: only this object is removed.
				Destroy(monkeyColor);
				Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
				Instantiate (FallingScript.colors [15], finalPosition, Quaternion.identity);
			}
			// + failures
			else {
				// Failure path for 2y3_1.
				AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixFailureSounds [Random.Range(0,8)], transform.position);
				monkeyColor.transform.position = finalPosition;
				hasCollided = false;

			}
		}

		//sixteenth----------


		else if (monkeyColor.name == "mcolor_4(Clone)" && fallingColor != null) {
			//ANY!
				Destroy(monkeyColor);
			// When this object is "mcolor_4(Clone)", any untagged partner triggers the gray
			// result. This object is removed and colors[15] spawns at finalPosition, which matches
			// what the colour branches do when they meet this object.
			Instantiate(AnimationsScript.mixtureAnimations[22], mix.gameObject.transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint (MonkeyCollisionsScript.MixSounds [Random.Range(1,7)], transform.position);
			Instantiate (FallingScript.colors [15], finalPosition, Quaternion.identity);			
		}
		}
		else {
			// Contact with a "Falling_Color"-tagged object does nothing except reopen the latch,
			// so the next contact is evaluated normally.
			hasCollided = false;
		}
	}
}
}
