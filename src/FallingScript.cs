/*
 * Loads prefab and sound tables into static arrays at scene start, then runs the round: a
 * countdown object after 1 second, music after 4, and a new falling piece every 4 seconds from
 * second 5. Each piece is drawn from a pool of fallingColors that widens as ScoreScript.scoreCount
 * rises, dropped at height 7 in one of five columns, and paired with a random falling sound. The
 * arrays are public and static, so other code reads them by index without a reference to this
 * component.
 */
using UnityEngine;

public class FallingScript : MonoBehaviour {

	/// <summary>
	/// Sixteen entries: indices 0 to 2 are the same prefabs as in fallingColors, 3 to 14 are mcolor
	/// counterparts in the same index order as fallingColors, and 15 is mcolor_4.
	/// </summary>
	public static GameObject[] colors;
	/// <summary>
	/// Ordered in groups of three so NewColor can widen its pick just by raising the upper index:
	/// 3, 6, 9, 12, then all 15.
	/// </summary>
	public static GameObject[] fallingColors;
	/// <summary>
	/// Forty score prefabs whose names carry a point value and the same mix suffixes as the color
	/// prefabs.
	/// </summary>
	public static GameObject[] scores;
	private GameObject countDown;
	/// <summary>
	/// Five columns 1.1 apart, matching the 1.1-unit steps and ±1.2 limits in FallingControlScript,
	/// so moved pieces stay on these columns.
	/// </summary>
	private float[] colorPositions = new float[5] { -2.2f, -1.1f, 0f, 1.1f, 2.2f };

	/// <summary>
	/// Statics keep their values across scene loads, so Start resets this to 0 each time the scene
	/// begins.
	/// </summary>
	public static int sideMixCount;

	public AudioSource myMusic;

	/// <summary>
	/// Filled in Start with six clips, which replaces anything assigned in the Inspector.
	/// </summary>
	public AudioClip[] FallingSounds;

	private void Start()
	{
		colors = new GameObject[16];
		colors [0] = Resources.Load ("Prefabs/FallingColors/fcolor_1") as GameObject;
		colors [1] = Resources.Load ("Prefabs/FallingColors/fcolor_2") as GameObject;
		colors [2] = Resources.Load ("Prefabs/FallingColors/fcolor_3") as GameObject;
		colors [3] = Resources.Load ("Prefabs/FallingColors/mcolor_1y2") as GameObject;
		colors [4] = Resources.Load ("Prefabs/FallingColors/mcolor_1y3") as GameObject;
		colors [5] = Resources.Load ("Prefabs/FallingColors/mcolor_2y3") as GameObject;
		colors [6] = Resources.Load ("Prefabs/FallingColors/mcolor_1y2_1") as GameObject;
		colors [7] = Resources.Load ("Prefabs/FallingColors/mcolor_1y2_2") as GameObject;
		colors [8] = Resources.Load ("Prefabs/FallingColors/mcolor_1y3_1") as GameObject;
		colors [9] = Resources.Load ("Prefabs/FallingColors/mcolor_1y3_3") as GameObject;
		colors [10] = Resources.Load ("Prefabs/FallingColors/mcolor_2y3_2") as GameObject;
		colors [11] = Resources.Load ("Prefabs/FallingColors/mcolor_2y3_3") as GameObject;
		colors [12] = Resources.Load ("Prefabs/FallingColors/mcolor_1y2_3") as GameObject;
		colors [13] = Resources.Load ("Prefabs/FallingColors/mcolor_1y3_2") as GameObject;
		colors [14] = Resources.Load ("Prefabs/FallingColors/mcolor_2y3_1") as GameObject;
		colors [15] = Resources.Load ("Prefabs/FallingColors/mcolor_4") as GameObject;


		fallingColors = new GameObject[15];
		fallingColors[0] = Resources.Load ("Prefabs/FallingColors/fcolor_1") as GameObject;
		fallingColors[1] = Resources.Load ("Prefabs/FallingColors/fcolor_2") as GameObject;
		fallingColors[2] = Resources.Load ("Prefabs/FallingColors/fcolor_3") as GameObject;
		fallingColors[3] = Resources.Load ("Prefabs/FallingColors/fcolor_1y2") as GameObject;
		fallingColors[4] = Resources.Load ("Prefabs/FallingColors/fcolor_1y3") as GameObject;
		fallingColors[5] = Resources.Load ("Prefabs/FallingColors/fcolor_2y3") as GameObject;
		fallingColors[6] = Resources.Load ("Prefabs/FallingColors/fcolor_1y2_1") as GameObject;
		fallingColors[7] = Resources.Load ("Prefabs/FallingColors/fcolor_1y2_2") as GameObject;
		fallingColors[8] = Resources.Load ("Prefabs/FallingColors/fcolor_1y3_1") as GameObject;
		fallingColors[9] = Resources.Load ("Prefabs/FallingColors/fcolor_1y3_3") as GameObject;
		fallingColors[10] = Resources.Load ("Prefabs/FallingColors/fcolor_2y3_2") as GameObject;
		fallingColors[11] = Resources.Load ("Prefabs/FallingColors/fcolor_2y3_3") as GameObject;
		fallingColors[12] = Resources.Load ("Prefabs/FallingColors/fcolor_1y2_3") as GameObject;
		fallingColors[13] = Resources.Load ("Prefabs/FallingColors/fcolor_1y3_2") as GameObject;
		fallingColors[14] = Resources.Load ("Prefabs/FallingColors/fcolor_2y3_1") as GameObject;

		scores = new GameObject[40];
		scores[0] = Resources.Load ("Prefabs/Scores/25_p_1") as GameObject;
		scores[1] = Resources.Load ("Prefabs/Scores/25_p_2") as GameObject;
		scores[2] = Resources.Load ("Prefabs/Scores/25_p_3") as GameObject;
		scores[3] = Resources.Load ("Prefabs/Scores/50_p_1y2") as GameObject;
		scores[4] = Resources.Load ("Prefabs/Scores/50_p_1y3") as GameObject;
		scores[5] = Resources.Load ("Prefabs/Scores/50_p_2y3") as GameObject;
		scores[6] = Resources.Load ("Prefabs/Scores/25_p_1y2_1") as GameObject;
		scores[7] = Resources.Load ("Prefabs/Scores/25_p_1y2_2") as GameObject;
		scores[8] = Resources.Load ("Prefabs/Scores/25_p_1y3_1") as GameObject;
		scores[9] = Resources.Load ("Prefabs/Scores/25_p_1y3_3") as GameObject;
		scores[10] = Resources.Load ("Prefabs/Scores/25_p_2y3_2") as GameObject;
		scores[11] = Resources.Load ("Prefabs/Scores/25_p_2y3_3") as GameObject;
		scores[12] = Resources.Load ("Prefabs/Scores/50_p_1y2_3") as GameObject;
		scores[13] = Resources.Load ("Prefabs/Scores/50_p_1y3_2") as GameObject;
		scores[14] = Resources.Load ("Prefabs/Scores/50_p_2y3_1") as GameObject;
		scores[15] = Resources.Load ("Prefabs/Scores/100_p_1y2") as GameObject;
		scores[16] = Resources.Load ("Prefabs/Scores/100_p_1y3") as GameObject;
		scores[17] = Resources.Load ("Prefabs/Scores/100_p_2y3") as GameObject;
		scores[18] = Resources.Load ("Prefabs/Scores/150_p_1y2_1") as GameObject;
		scores[19] = Resources.Load ("Prefabs/Scores/150_p_1y2_2") as GameObject;
		scores[20] = Resources.Load ("Prefabs/Scores/150_p_1y3_1") as GameObject;
		scores[21] = Resources.Load ("Prefabs/Scores/150_p_1y3_3") as GameObject;
		scores[22] = Resources.Load ("Prefabs/Scores/150_p_2y3_2") as GameObject;
		scores[23] = Resources.Load ("Prefabs/Scores/150_p_2y3_3") as GameObject;
		scores[24] = Resources.Load ("Prefabs/Scores/250_p_1y2_3") as GameObject;
		scores[25] = Resources.Load ("Prefabs/Scores/250_p_1y3_2") as GameObject;
		scores[26] = Resources.Load ("Prefabs/Scores/250_p_2y3_1") as GameObject;
		scores[27] = Resources.Load ("Prefabs/Scores/300_p_1y2") as GameObject;
		scores[28] = Resources.Load ("Prefabs/Scores/300_p_1y3") as GameObject;
		scores[29] = Resources.Load ("Prefabs/Scores/300_p_2y3") as GameObject;
		scores[30] = Resources.Load ("Prefabs/Scores/450_p_1y2_1") as GameObject;
		scores[31] = Resources.Load ("Prefabs/Scores/450_p_1y2_2") as GameObject;
		scores[32] = Resources.Load ("Prefabs/Scores/450_p_1y3_1") as GameObject;
		scores[33] = Resources.Load ("Prefabs/Scores/450_p_1y3_3") as GameObject;
		scores[34] = Resources.Load ("Prefabs/Scores/450_p_2y3_2") as GameObject;
		scores[35] = Resources.Load ("Prefabs/Scores/450_p_2y3_3") as GameObject;
		scores[36] = Resources.Load ("Prefabs/Scores/750_p_1y2_3") as GameObject;
		scores[37] = Resources.Load ("Prefabs/Scores/750_p_1y3_2") as GameObject;
		scores[38] = Resources.Load ("Prefabs/Scores/750_p_2y3_1") as GameObject;
		scores[39] = Resources.Load ("Prefabs/Scores/1000_p_4") as GameObject;

		FallingSounds = new AudioClip[6];
		FallingSounds [0] = Resources.Load ("Audio/FC_1") as AudioClip;
		FallingSounds [1] = Resources.Load ("Audio/FC_2") as AudioClip;
		FallingSounds [2] = Resources.Load ("Audio/FC_3") as AudioClip;
		FallingSounds [3] = Resources.Load ("Audio/FC_4") as AudioClip;
		FallingSounds [4] = Resources.Load ("Audio/FC_5") as AudioClip;
		FallingSounds [5] = Resources.Load ("Audio/FC_6") as AudioClip;

		// Time scale is global and FacebookScript.OnHideUnity can leave it at 0; the Invoke delays
		// below run in scaled time and would never elapse at 0.
		Time.timeScale = 1;
		sideMixCount = 0;
		// Order from scene start: countdown at 1s, music at 4s, first piece at 5s, then one every
		// 4s.
		Invoke ("PrepareToStart", 1f);
		Invoke ("StartSound", 4f);

		InvokeRepeating ("NewColor", 5f, 4f);
	}

	void PrepareToStart()
	{
		// The countdown prefab is loaded on each call and placed centered horizontally at height
		// 2.3.
		countDown = Resources.Load ("Prefabs/FallingColors/prepareToStart") as GameObject;
		Instantiate (countDown, new Vector2 (0, 2.3f), Quaternion.identity);
	}

	void StartSound()
	{
		myMusic.Play ();
	}

	void NewColor()
	{
		// Score tiers pick from fallingColors indices: up to 1000 uses 0 to 2, 1001 to 2999 uses 0
		// to 5, 3000 to 3499 uses 0 to 8, 3500 to 3999 uses 0 to 11, and 4000 or more uses all 15.
		// For example, 3200 gives Range(0, 9), so indices 0 to 8.
		if (ScoreScript.scoreCount <= 1000) {
			// Integer Range(0, 5) picks one of the five columns; the piece starts at height 7.
			Instantiate (fallingColors [UnityEngine.Random.Range (0, 3)], new Vector2 (colorPositions [UnityEngine.Random.Range (0, 5)], 7), Quaternion.identity);
		} else if (ScoreScript.scoreCount > 1000 & ScoreScript.scoreCount <= 2999) {
			Instantiate (fallingColors [UnityEngine.Random.Range (0, 6)], new Vector2 (colorPositions [UnityEngine.Random.Range (0, 5)], 7), Quaternion.identity);
		} else if (ScoreScript.scoreCount > 2999 & ScoreScript.scoreCount <= 3499) {
			Instantiate (fallingColors [UnityEngine.Random.Range (0, 9)], new Vector2 (colorPositions [UnityEngine.Random.Range (0, 5)], 7), Quaternion.identity);
		} else if (ScoreScript.scoreCount > 3499 & ScoreScript.scoreCount <= 3999) {
			Instantiate (fallingColors [UnityEngine.Random.Range (0, 12)], new Vector2 (colorPositions [UnityEngine.Random.Range (0, 5)], 7), Quaternion.identity);
		} else if (ScoreScript.scoreCount > 3999 & ScoreScript.scoreCount <= 4999) {
			Instantiate (fallingColors [UnityEngine.Random.Range (0, 15)], new Vector2 (colorPositions [UnityEngine.Random.Range (0, 5)], 7), Quaternion.identity);
		} else if (ScoreScript.scoreCount > 4999) {
			Instantiate (fallingColors [UnityEngine.Random.Range (0, 15)], new Vector2 (colorPositions [UnityEngine.Random.Range (0, 5)], 7), Quaternion.identity);
		}

		// Range(0, 6) yields 0 to 5, covering all six clips, played at this object's position.
		AudioSource.PlayClipAtPoint (FallingSounds [UnityEngine.Random.Range (0, 6)], transform.position);
	}
}
