/*
 * Decides what happens when a colour object touches another, by matching both objects' names
 * against a hand-written table of pairs. A matched pair can destroy one or both objects and spawn
 * a mixture animation, a sound, usually a new colour and a score popup, and it adds points to
 * ScoreScript.scoreCount. An unmatched pair plays a failure sound and sets the static MixFailure
 * flag. Start must run first, because it fills the static clip arrays that the handler indexes.
 * Animation, colour and popup prefabs are read from static arrays on AnimationsScript and
 * FallingScript, and the component removes itself at the end of each collision call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// All the work is done in OnCollisionEnter2D, which compares gameObject.name with colour clone
/// names, so this script belongs on the colour objects themselves.
/// </summary>
public class CollisionsScript : MonoBehaviour {

    /// <summary>
    /// Success clips, shared by every instance because the field is static. Only same-colour pairs
    /// play index 0, and every other successful mix draws a random index from 1 to 6.
    /// </summary>
    public static AudioClip[] MixSounds;

    /// <summary>
    /// Holds the score popup that was found by name after a scoring mix, only so it can be given a
    /// two-second destroy timer. Each scoring mix overwrites it.
    /// </summary>
    public GameObject scoreDisplay;

	/// <summary>
	/// Eight failure clips, also static. Random.Range(0, 8) can pick any of them because the
	/// integer overload excludes its upper bound.
	/// </summary>
	public static AudioClip[] MixFailureSounds;

    /// <summary>
    /// Outcome of the latest collision handled by any instance: true when the pair had no rule.
    /// Being static, one value is shared class-wide, and the end of the handler reads it to decide
    /// whether to clear hasCollided.
    /// </summary>
    public static bool MixFailure;

    public static GameObject firstColor;
    public static GameObject secondColor;

    /// <summary>
    /// Stops a second contact of this object from being handled. The handler sets it before any
    /// effect runs, and only the failure path clears it again.
    /// </summary>
    public bool hasCollided;

    /// <summary>
    /// Fills both clip tables from Resources each time an instance starts. Every instance writes
    /// the same static arrays with the same paths, so later Starts replace the arrays with
    /// identical content.
    /// </summary>
    void Start(){
		hasCollided = false;

        // Seven slots, matching Mix_0 to Mix_6, which the handler reaches through MixSounds[0] and
        // Random.Range(1, 7).
        MixSounds = new AudioClip[7];

        // Resources.Load returns null when no asset exists at the path, and the as cast gives null
        // when the asset is not an AudioClip, so a bad path leaves a null slot instead of failing
        // here.
        MixSounds[0] = Resources.Load ("Audio/Mix_0") as AudioClip;
        MixSounds[1] = Resources.Load ("Audio/Mix_1") as AudioClip;
        MixSounds[2] = Resources.Load ("Audio/Mix_2") as AudioClip;
        MixSounds[3] = Resources.Load ("Audio/Mix_3") as AudioClip;
        MixSounds[4] = Resources.Load ("Audio/Mix_4") as AudioClip;
        MixSounds[5] = Resources.Load ("Audio/Mix_5") as AudioClip;
        MixSounds[6] = Resources.Load ("Audio/Mix_6") as AudioClip;



        // Eight slots. The asset names run from MixF_1 to MixF_8, one ahead of the array index.
        MixFailureSounds = new AudioClip[8];

        // Index 0 holds MixF_1; keep this offset in mind when adding or renaming failure clips.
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
	/// Unity calls this when this object's 2D collider starts touching another one; mix.gameObject
	/// is the other object. Matching uses exact clone names, so if objA's name is changed it
	/// matches no branch, and if objB's name is changed the pair falls to the failure sound.
	/// </summary>
	void OnCollisionEnter2D(Collision2D mix){
		// Only the first contact is processed. Every later call skips straight to the component
		// removal at the end.
		if (hasCollided == false) {
			// Set before any effect, so that from here on only the failure path can make the flag
			// false again.
			hasCollided = true;
			// objA is always the object that owns this script. The outer chain switches on its
			// name.
			GameObject objA = gameObject;
			// objB is the other party in the contact. Each inner chain switches on its name.
			GameObject objB = mix.gameObject;

			// Instantiate appends (Clone) to an object's name, so these tests match only spawned
			// copies of the prefabs and never an object that still carries the bare prefab name.
			if (objA.name == "fcolor_1(Clone)") {
				//red - red
				if (objB.name == "fcolor_1(Clone)") {
					// Every success path clears the flag, so a true left behind by an earlier
					// failure cannot reset hasCollided after a successful mix.
					MixFailure = false;
					// Destroy is deferred to the end of the frame, so the
					// gameObject.transform.position reads in the Instantiate calls below still
					// give this object's position.
					Destroy (objA);
					Destroy (objB);
					// Same-colour pairs always use animation 0 and MixSounds[0]. They spawn no new
					// colour, only a score popup.
					Instantiate(AnimationsScript.mixtureAnimations[0], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[0], transform.position);

					// Score popups appear at the fixed world point (0, 4) rather than where the
					// mix happened. The index into FallingScript.scores picks this pair's popup
					// prefab.
					Instantiate (FallingScript.scores [0], new Vector2 (0f, 4f), Quaternion.identity);
					// The lookup relies on scores[0] being a prefab named 25_p_1, so that its
					// clone is named 25_p_1(Clone). If several such popups are alive, only the one
					// Find returns gets the timer.
					scoreDisplay = GameObject.Find ("25_p_1(Clone)");
							// The popup is removed two seconds after it is spawned.
							Destroy (scoreDisplay, 2f);
					// Points depend on the pair: 25 or 50 for primary mixes, 100 for two matching
					// mixed colours, then 150 and 250 for the later tiers below.
					ScoreScript.scoreCount += 25;
				}
				//red - greenyellow
				else if (objB.name == "fcolor_2(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// The integer Random.Range excludes its maximum, so (1, 4) picks animation 1,
					// 2 or 3, and (1, 7) picks clip 1 to 6 but never the same-colour clip 0.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(1, 4)], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					// The result colour is spawned where this object was, taking the place of the
					// two destroyed inputs.
					Instantiate (FallingScript.colors [3], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [3], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_1y2(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 50;
				}
				//red - lightblue
				else if (objB.name == "fcolor_3(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// (4, 6) picks animation 4 or 5. This pair yields colors[4] and 50 points, the
					// same as lightblue with red.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(4, 6)], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [4], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [4], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_1y3(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 50;
				}
				//red - yellow
				else if (objB.name == "fcolor_1y2(Clone)" || objB.name == "mcolor_1y2(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// (8, 10) picks animation 8 or 9. The pair gives colors[6] and 25 points.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(8, 10)], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [6], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [6], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_1y2_1(Clone)");
							Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 25;
				}
				//red - orange
				else if (objB.name == "fcolor_1y3(Clone)" || objB.name == "mcolor_1y3(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// (12, 14) picks animation 12 or 13. The pair gives colors[8] and 25 points,
					// the same as orange with red.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(12, 14)], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [8], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [8], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_1y3_1(Clone)");
							Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 25;
				} 
				//red - purple
				else if (objB.name == "fcolor_2y3(Clone)" || objB.name == "mcolor_2y3(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// This pair uses the single fixed animation 21 instead of a random range.
					Instantiate(AnimationsScript.mixtureAnimations[21], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [14], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [14], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_2y3_1(Clone)");
							Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 50;
				}
				//red - white
				else if(objB.name == "mcolor_4(Clone)"){
					MixFailure = false;
					// Every mcolor_4 pair and every third-tier cross pair below uses animation 22
					// and colors[15].
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);

					// Only this object is removed. objB is left alone here.
					Destroy (objA);
				}
				else{
					// This pair has no rule, so a random failure clip plays. Nothing is destroyed,
					// nothing is spawned and the score is unchanged.
					AudioSource.PlayClipAtPoint (MixFailureSounds[Random.Range(0, 8)], transform.position);
					// Setting the flag makes the check after the chain clear hasCollided.
					MixFailure = true;
				}
			}

			else if (objA.name == "fcolor_2(Clone)") {
				
				//greenyellow - red
				if (objB.name == "fcolor_1(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// Mirror of red with greenyellow: animation 1 to 3, colors[3], scores[3] and
					// 50 points.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(1, 4)], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [3], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [3], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_1y2(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 50;
				}
				//greenyellow - greenyellow
				else if (objB.name == "fcolor_2(Clone)") {
					// Same-colour primary pairs pay 25 and each has its own popup: scores[0] for
					// red, scores[1] here, scores[2] for lightblue.
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate(AnimationsScript.mixtureAnimations[0], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[0], transform.position);
					Instantiate (FallingScript.scores [1], new Vector2 (0f, 4f), Quaternion.identity);
					// The lookup relies on scores[1] cloning under the name 25_p_2(Clone).
					scoreDisplay = GameObject.Find ("25_p_2(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 25;

				}
				//greenyellow - lightblue
				else if (objB.name == "fcolor_3(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// (6, 8) picks animation 6 or 7. The pair yields colors[5] and 50 points,
					// matching lightblue with greenyellow.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(6, 8)], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [5], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [5], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_2y3(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 50;
				}
				//greenyellow - yellow
				else if (objB.name == "fcolor_1y2(Clone)" || objB.name == "mcolor_1y2(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// (10, 12) picks animation 10 or 11. The result is colors[7] and 25 points.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(10,12)], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [7], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [7], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_1y2_2(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 25;
				}
				//greenyellow - orange
				else if (objB.name == "fcolor_1y3(Clone)" || objB.name == "mcolor_1y3(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// Fixed animation 20. The pair gives colors[13] and 50 points, the same as
					// orange with greenyellow.
					Instantiate(AnimationsScript.mixtureAnimations[20], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [13], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [13], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_1y3_2(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 50;
				} 
				//greenyellow - purple
				else if (objB.name == "fcolor_2y3(Clone)" || objB.name == "mcolor_2y3(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// (16, 18) picks animation 16 or 17. The result is colors[10] and 25 points.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(16,18)], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [10], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [10], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_2y3_2(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 25;
				}
				//greenyellow - white
				else if(objB.name == "mcolor_4(Clone)"){
					// mcolor_4 rule again: no score, colors[15] is spawned and only objA is
					// destroyed.
					MixFailure = false;
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);

					Destroy (objA);
				}
				else{
					// Unmatched partner: failure clip, no effects, and the flag set below re-arms
					// the handler.
					AudioSource.PlayClipAtPoint (MixFailureSounds[Random.Range(0, 8)], transform.position);
					MixFailure = true;
				}
			}

			else if (objA.name == "fcolor_3(Clone)") {
				//lightblue - red
				if (objB.name == "fcolor_1(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// Mirror of red with lightblue: animation 4 or 5, colors[4] and 50 points.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(4, 6)], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [4], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [4], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_1y3(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 50;
				}
				//lightblue - greenyellow
				else if (objB.name == "fcolor_2(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// Mirror of greenyellow with lightblue: animation 6 or 7, colors[5] and 50
					// points.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(6, 8)], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [5], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [5], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_2y3(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 50;
				}
				//lightblue - lightblue
				else if (objB.name == "fcolor_3(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate(AnimationsScript.mixtureAnimations[0], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[0], transform.position);
					// scores[2] is the lightblue same-colour popup. Its clone must be named
					// 25_p_3(Clone) for the lookup below to find it.
					Instantiate (FallingScript.scores [2], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_3(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 25;
				}
				//lightblue - yellow
				else if (objB.name == "fcolor_1y2(Clone)" || objB.name == "mcolor_1y2(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// Fixed animation 19. Yellow with lightblue further down uses the same
					// animation, colors[12] and scores[12].
					Instantiate(AnimationsScript.mixtureAnimations[19], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [12], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [12], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_1y2_3(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 50;
				}
				//lightblue - orange
				else if (objB.name == "fcolor_1y3(Clone)" || objB.name == "mcolor_1y3(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// (14, 16) picks animation 14 or 15. The pair gives colors[9] and 25 points.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(14,16)], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [9], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [9], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_1y3_3(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 25;
				} 
				//lightblue - purple
				else if (objB.name == "fcolor_2y3(Clone)" || objB.name == "mcolor_2y3(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// Fixed animation 18, also used by purple with lightblue. The result is
					// colors[11] and 25 points.
					Instantiate(AnimationsScript.mixtureAnimations[18], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [11], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [11], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_2y3_3(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 25;
				}
				//lightblue - white
				else if(objB.name == "mcolor_4(Clone)"){
					MixFailure = false;
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);

					Destroy (objA);
				}
				else{
					// Unmatched lightblue pair: failure clip and MixFailure set.
					AudioSource.PlayClipAtPoint (MixFailureSounds[Random.Range(0, 8)], transform.position);
					MixFailure = true;
				}
			}

			else if (objA.name == "fcolor_1y2(Clone)" || objA.name == "mcolor_1y2(Clone)") {
				
				//yellow - red
				if (objB.name == "fcolor_1(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// Mirror of red with yellow: animation 8 or 9, colors[6] and 25 points.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(8,10)], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [6], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [6], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_1y2_1(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 25;
				}
				//yellow - greenyellow
				else if (objB.name == "fcolor_2(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// Mirror of greenyellow with yellow: animation 10 or 11, colors[7] and 25
					// points.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(10, 12)], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [7], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [7], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_1y2_2(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 25;
				}
				//yellow - lightblue
				else if (objB.name == "fcolor_3(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// Mirror of lightblue with yellow: animation 19, colors[12] and 50 points.
					Instantiate(AnimationsScript.mixtureAnimations[19], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [12], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [12], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_1y2_3(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 50;
				}
				//yellow - yellow
				else if (objB.name == "fcolor_1y2(Clone)"  || objB.name == "mcolor_1y2(Clone)") {
					// Two yellows match under either prefix, so an fcolor yellow and an mcolor
					// yellow also pair up here.
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate (AnimationsScript.mixtureAnimations[0], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[0], transform.position);
					// Matching mixed colours pay 100 and use a dedicated popup: scores[15] here,
					// with [16] and [17] for orange and purple.
					Instantiate (FallingScript.scores [15], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("100_p_1y2(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 100;
				}
				//yellow - white
				else if(objB.name == "mcolor_4(Clone)"){
					MixFailure = false;
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);

					Destroy (objA);
				}
				else{
					// Yellow has no rule for orange or purple, so those partners end up here as
					// failures.
					AudioSource.PlayClipAtPoint (MixFailureSounds[Random.Range(0, 8)], transform.position);
					MixFailure = true;
				}
			}

			else if (objA.name == "fcolor_1y3(Clone)" || objA.name == "mcolor_1y3(Clone)") {
				//orange - red
				if (objB.name == "fcolor_1(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// Mirror of red with orange: animation 12 or 13, colors[8] and 25 points.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(12,14)], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [8], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [8], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_1y3_1(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 25;
				}
				//orange - lightblue
				else if (objB.name == "fcolor_3(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// Mirror of lightblue with orange: animation 14 or 15, colors[9] and 25
					// points.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(14,16)], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [9], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [9], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_1y3_3(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 25;
				}
				//orange - greenyellow
				else if (objB.name == "fcolor_2(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// Mirror of greenyellow with orange: animation 20, colors[13] and 50 points.
					Instantiate(AnimationsScript.mixtureAnimations[20], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [13], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [13], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_1y3_2(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 50;
				}
				//orange - orange
				else if (objB.name == "fcolor_1y3(Clone)" || objB.name == "mcolor_1y3(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate (AnimationsScript.mixtureAnimations[0], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[0], transform.position);
					// scores[16] must clone as 100_p_1y3(Clone) for the lookup below. The pair
					// adds 100.
					Instantiate (FallingScript.scores [16], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("100_p_1y3(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 100;
				} 
				//orange - white
				else if(objB.name == "mcolor_4(Clone)"){
					MixFailure = false;
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);

					Destroy (objA);
				}
				else{
					// Orange with yellow or purple has no rule and lands here.
					AudioSource.PlayClipAtPoint (MixFailureSounds[Random.Range(0, 8)], transform.position);
					MixFailure = true;
				}
			}

			else if (objA.name == "fcolor_2y3(Clone)" || objA.name == "mcolor_2y3(Clone)") {
				//purple - red
				if (objB.name == "fcolor_1(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// Mirror of red with purple: animation 21, colors[14] and 50 points.
					Instantiate(AnimationsScript.mixtureAnimations[21], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [14], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [14], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("50_p_2y3_1(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 50;
				}
				//purple - greenyellow
				else if (objB.name == "fcolor_2(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// Mirror of greenyellow with purple: animation 16 or 17, colors[10] and 25
					// points.
					Instantiate(AnimationsScript.mixtureAnimations[Random.Range(16, 18)], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [10], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [10], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_2y3_2(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 25;
				}
				//purple - lightblue
				else if (objB.name == "fcolor_3(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					// Mirror of lightblue with purple: animation 18, colors[11] and 25 points.
					Instantiate(AnimationsScript.mixtureAnimations[18], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [11], gameObject.transform.position, Quaternion.identity);
					Instantiate (FallingScript.scores [11], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("25_p_2y3_3(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 25;
				}
				//purple - purple
				else if (objB.name == "fcolor_2y3(Clone)" || objB.name == "mcolor_2y3(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate (AnimationsScript.mixtureAnimations[0], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[0], transform.position);
					// scores[17] must clone as 100_p_2y3(Clone). Two purples add 100.
					Instantiate (FallingScript.scores [17], new Vector2 (0f, 4f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("100_p_2y3(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 100;
				}
				//purple - white
				else if(objB.name == "mcolor_4(Clone)"){
					MixFailure = false;
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);

					Destroy (objA);
				}
				else{
					// Purple with yellow or orange has no rule and lands here.
					AudioSource.PlayClipAtPoint (MixFailureSounds[Random.Range(0, 8)], transform.position);
					MixFailure = true;
				}
			}

			  //SECONDARY
			else if (objA.name == "mcolor_1y2_1(Clone)" || objA.name == "fcolor_1y2_1(Clone)") {
				//green - green
				if (objB.name == "mcolor_1y2_1(Clone)" || objB.name == "fcolor_1y2_1(Clone)") {
					// A second-tier colour combines only with an identical colour under either
					// prefix, or with mcolor_4. A match pays 150 and spawns no new colour.
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate (AnimationsScript.mixtureAnimations[0], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[0], transform.position);

					// Popups for the second and third tiers appear lower, at (0, 2).
					Instantiate (FallingScript.scores [18], new Vector2 (0f, 2f), Quaternion.identity);
					// The lookup relies on scores[18] cloning under the name 150_p_1y2_1(Clone).
					scoreDisplay = GameObject.Find ("150_p_1y2_1(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 150;
				} 
				//green - white
				else if(objB.name == "mcolor_4(Clone)"){
					MixFailure = false;
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);

					Destroy (objA);
				}
				else{
					// Any other partner of this colour is a failure.
					AudioSource.PlayClipAtPoint (MixFailureSounds[Random.Range(0, 8)], transform.position);
					MixFailure = true;
				}
			}

			else if (objA.name == "mcolor_1y2_2(Clone)" || objA.name == "fcolor_1y2_2(Clone)") {
				//green - green
				if (objB.name == "mcolor_1y2_2(Clone)" || objB.name == "fcolor_1y2_2(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate (AnimationsScript.mixtureAnimations[0], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[0], transform.position);

					// Each second-tier colour has its own popup, scores[18] to scores[23] in the
					// order of these blocks.
					Instantiate (FallingScript.scores [19], new Vector2 (0f, 2f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("150_p_1y2_2(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 150;
				} 
				//green - white
				else if(objB.name == "mcolor_4(Clone)"){
					// mcolor_4 rule: no score, colors[15] is spawned and objA is destroyed.
					MixFailure = false;
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);

					Destroy (objA);
				}
				else{
					AudioSource.PlayClipAtPoint (MixFailureSounds[Random.Range(0, 8)], transform.position);
					MixFailure = true;
				}
			}

			else if (objA.name == "mcolor_1y3_1(Clone)" || objA.name == "fcolor_1y3_1(Clone)") {
				//green - green
				if (objB.name == "mcolor_1y3_1(Clone)" || objB.name == "fcolor_1y3_1(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate (AnimationsScript.mixtureAnimations[0], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[0], transform.position);

					// scores[20] belongs to this colour and needs the clone name
					// 150_p_1y3_1(Clone).
					Instantiate (FallingScript.scores [20], new Vector2 (0f, 2f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("150_p_1y3_1(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 150;
				} 
				//green - white
				else if(objB.name == "mcolor_4(Clone)"){
					MixFailure = false;
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);

					Destroy (objA);
				}
				else{
					AudioSource.PlayClipAtPoint (MixFailureSounds[Random.Range(0, 8)], transform.position);
					MixFailure = true;
				}
			}

			else if (objA.name == "mcolor_1y3_3(Clone)" || objA.name == "fcolor_1y3_3(Clone)") {
				//green - green
				if (objB.name == "mcolor_1y3_3(Clone)" || objB.name == "fcolor_1y3_3(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate (AnimationsScript.mixtureAnimations[0], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[0], transform.position);

					// scores[21] must clone as 150_p_1y3_3(Clone).
					Instantiate (FallingScript.scores [21], new Vector2 (0f, 2f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("150_p_1y3_3(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 150;
				} 
				//green - white
				else if(objB.name == "mcolor_4(Clone)"){
					MixFailure = false;
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);

					Destroy (objA);
				}
				else{
					AudioSource.PlayClipAtPoint (MixFailureSounds[Random.Range(0, 8)], transform.position);
					MixFailure = true;
				}
			}

			else if (objA.name == "mcolor_2y3_2(Clone)" || objA.name == "fcolor_2y3_2(Clone)") {
				//green - green
				if (objB.name == "mcolor_2y3_2(Clone)" || objB.name == "fcolor_2y3_2(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate (AnimationsScript.mixtureAnimations[0], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[0], transform.position);

					// scores[22] must clone as 150_p_2y3_2(Clone).
					Instantiate (FallingScript.scores [22], new Vector2 (0f, 2f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("150_p_2y3_2(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 150;
				} 
				//green - white
				else if(objB.name == "mcolor_4(Clone)"){
					MixFailure = false;
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);

					Destroy (objA);
				}
				else{
					AudioSource.PlayClipAtPoint (MixFailureSounds[Random.Range(0, 8)], transform.position);
					MixFailure = true;
				}
			}

			else if (objA.name == "mcolor_2y3_3(Clone)" || objA.name == "fcolor_2y3_3(Clone)") {
				//green - green
				if (objB.name == "mcolor_2y3_3(Clone)" || objB.name == "fcolor_2y3_3(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate (AnimationsScript.mixtureAnimations[0], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[0], transform.position);

					// scores[23] must clone as 150_p_2y3_3(Clone), the last of the second-tier
					// popups.
					Instantiate (FallingScript.scores [23], new Vector2 (0f, 2f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("150_p_2y3_3(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 150;
				} 
				//green - white
				else if(objB.name == "mcolor_4(Clone)"){
					MixFailure = false;
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);

					Destroy (objA);
				}
				else{
					// Unmatched second-tier pair: failure clip and flag set.
					AudioSource.PlayClipAtPoint (MixFailureSounds[Random.Range(0, 8)], transform.position);
					MixFailure = true;
				}
			}

			/* THIRD PARTS */
			else if (objA.name == "mcolor_1y2_3(Clone)" || objA.name == "fcolor_1y2_3(Clone)") {
				//green - green
				if (objB.name == "mcolor_1y2_3(Clone)" || objB.name == "fcolor_1y2_3(Clone)") {
					// A third-tier colour matched with itself pays 250. The three colours of this
					// tier use scores[24] to scores[26].
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate (AnimationsScript.mixtureAnimations[0], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[0], transform.position);

					Instantiate (FallingScript.scores [24], new Vector2 (0f, 2f), Quaternion.identity);
					// The lookup relies on scores[24] cloning under the name 250_p_1y2_3(Clone).
					scoreDisplay = GameObject.Find ("250_p_1y2_3(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 250;
				} 
				//green - orange
				else if(objB.name == "mcolor_1y3_2(Clone)" || objB.name == "fcolor_1y3_2(Clone)"){
					// Cross pairs among the three third-tier colours destroy both objects and
					// spawn colors[15] with animation 22, but add no points and show no popup.
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);
				}
				//green - purple
				else if(objB.name == "mcolor_2y3_1(Clone)" || objB.name == "fcolor_2y3_1(Clone)"){
					// The same cross-pair result as the branch above, for the third member of this
					// tier.
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);
				}
				//green - white
				else if(objB.name == "mcolor_4(Clone)"){
					// Unlike the cross pairs, the mcolor_4 pair keeps objB and destroys only this
					// object.
					MixFailure = false;
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);

					Destroy (objA);
				}
				else{
					// Any partner outside this tier and mcolor_4 fails.
					AudioSource.PlayClipAtPoint (MixFailureSounds[Random.Range(0, 8)], transform.position);
					MixFailure = true;
				}
			}

			else if (objA.name == "mcolor_1y3_2(Clone)" || objA.name == "fcolor_1y3_2(Clone)") {
				//green - green
				if (objB.name == "mcolor_1y3_2(Clone)" || objB.name == "fcolor_1y3_2(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate (AnimationsScript.mixtureAnimations[0], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[0], transform.position);

					// scores[25] must clone as 250_p_1y3_2(Clone).
					Instantiate (FallingScript.scores [25], new Vector2 (0f, 2f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("250_p_1y3_2(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 250;
				} 
				//green - orange
				else if(objB.name == "mcolor_1y2_3(Clone)" || objB.name == "fcolor_1y2_3(Clone)"){
					// This tier's cross pairs are listed in both orders, so the result is the same
					// whichever object handles the contact.
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);
				}
				//green - purple
				else if(objB.name == "mcolor_2y3_1(Clone)" || objB.name == "fcolor_2y3_1(Clone)"){
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);
				}
				//green - white
				else if(objB.name == "mcolor_4(Clone)"){
					// mcolor_4 rule for this colour: no points, and only objA is removed.
					MixFailure = false;
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);

					Destroy (objA);
				}
				else{
					AudioSource.PlayClipAtPoint (MixFailureSounds[Random.Range(0, 8)], transform.position);
					MixFailure = true;
				}
			}

			else if (objA.name == "mcolor_2y3_1(Clone)" || objA.name == "fcolor_2y3_1(Clone)") {
				//green - green
				if (objB.name == "mcolor_2y3_1(Clone)" || objB.name == "fcolor_2y3_1(Clone)") {
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate (AnimationsScript.mixtureAnimations[0], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[0], transform.position);

					// scores[26] must clone as 250_p_2y3_1(Clone).
					Instantiate (FallingScript.scores [26], new Vector2 (0f, 2f), Quaternion.identity);
					scoreDisplay = GameObject.Find ("250_p_2y3_1(Clone)");
					Destroy (scoreDisplay, 2f);
					ScoreScript.scoreCount += 250;
				} 
				//green - orange
				else if(objB.name == "mcolor_1y2_3(Clone)" || objB.name == "fcolor_1y2_3(Clone)"){
					// Cross pair: both objects go, and colors[15] appears with no score.
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);
				}
				//green - purple
				else if(objB.name == "mcolor_1y3_2(Clone)" || objB.name == "fcolor_1y3_2(Clone)"){
					MixFailure = false;
					Destroy (objA);
					Destroy (objB);
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);
				}

				//green - white
				else if(objB.name == "mcolor_4(Clone)"){
					// mcolor_4 again: no score, colors[15] is spawned and only this object is
					// destroyed.
					MixFailure = false;
					Instantiate(AnimationsScript.mixtureAnimations[22], gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint (MixSounds[Random.Range(1, 7)], transform.position);

					Instantiate (FallingScript.colors [15], gameObject.transform.position, Quaternion.identity);

					Destroy (objA);
				}
				else{
					// Unmatched third-tier pair: failure clip and flag set.
					AudioSource.PlayClipAtPoint (MixFailureSounds[Random.Range(0, 8)], transform.position);
					MixFailure = true;
				}
			}

			// A failed mix clears hasCollided, while every success path leaves it true. If objA's
			// name matched no branch, this call never wrote MixFailure, so the check uses whatever
			// the previous collision stored.
			if (MixFailure == true) {
				hasCollided = false;
			}

			// This object is retagged Fallen_Color unless the other object is tagged Fire, and
			// that happens after a failure as well as a success. A Fire contact leaves the tag
			// unchanged.
			if (mix.gameObject.tag != "Fire") {
				// gameObject.transform.gameObject is this same object, so only its own tag
				// changes.
				gameObject.transform.gameObject.tag = "Fallen_Color";
			}
		}
		
		// Runs on every call, including calls skipped by the hasCollided guard. Destroy on a
		// component removes only this script, at the end of the frame, and the GameObject stays.
		// After that, this instance handles no further collisions.
		Destroy (this);
	}
	

}
