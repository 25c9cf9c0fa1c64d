/*
 * Runs two timed scene events: an avalanche every 64 seconds from second 32, and a swap that hides
 * pwr_btn and shows dayNight for the second minute of every two-minute cycle. Avalanche starts
 * five coroutines at once, so every delay below counts from the same call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FC4Script : MonoBehaviour {

	public GameObject avalanche;
	public GameObject avalanche_2;
	public GameObject avalanche_3;
	public GameObject avalanche_4;

	public GameObject pwr_btn;
	public GameObject dayNight;

	void Start () 
	{
		InvokeRepeating ("Avalanche", 32f, 64f);

		InvokeRepeating ("Sunset", 60f, 120f);
		InvokeRepeating ("Down", 120f, 120f);
	}

	/// <summary>
	/// Timeline from the call: 0s avalanche_3 on, 2s avalanche_4 on, 7s avalanche and avalanche_2
	/// on, 9s fallen colors become snow, 11s all but avalanche_3 off, 21s avalanche_3 off.
	/// </summary>
	public void Avalanche()
	{
		avalanche_3.SetActive (true);
		StartCoroutine (StartAvalanche ());
		StartCoroutine (ReplaceForSnow ());
		StartCoroutine (ContinueAvalanche ());
		StartCoroutine (FinishAvalanche ());
		StartCoroutine (FinishSound ());

	}

	IEnumerator StartAvalanche()
	{
		yield return new WaitForSeconds (2f);
		avalanche_4.SetActive (true);
	}

	IEnumerator ContinueAvalanche()
	{
		yield return new WaitForSeconds (7f);
		avalanche.SetActive(true);
		avalanche_2.SetActive (true);
		avalanche_3.SetActive(true);
	}

	IEnumerator ReplaceForSnow()
	{
		yield return new WaitForSeconds (9f);
		GameObject[] allObjects = GameObject.FindGameObjectsWithTag("Fallen_Color");
		foreach(GameObject go in allObjects)
		{
			Destroy(go.gameObject);
			// Range(1, 5) yields 1 to 4, picking one of snow1 to snow4 at the removed piece's
			// position.
			int randomNumber = UnityEngine.Random.Range (1, 5);
			Instantiate (Resources.Load ("Prefabs/FallingColors/snow" + randomNumber) as GameObject, go.gameObject.transform.position, Quaternion.identity);
		}	


	}

	IEnumerator FinishAvalanche()
	{
		yield return new WaitForSeconds (11f);
		avalanche.SetActive(false);
		avalanche_2.SetActive (false);
		avalanche_4.SetActive (false);
	}

	IEnumerator FinishSound()
	{
		yield return new WaitForSeconds (21f);
		avalanche_3.SetActive(false);
	}

	void Sunset()
	{
		pwr_btn.SetActive (false);
		dayNight.SetActive (true);
	}

	void Down()
	{
		dayNight.SetActive (false);
		pwr_btn.SetActive (true);
	}
}
