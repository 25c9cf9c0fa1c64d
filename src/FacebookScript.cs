/*
 * Connects the scene to the Facebook SDK: it initializes the SDK, shows either the logged-in or
 * logged-out dialog, and after login fetches the user's first name and a 200-pixel profile picture
 * into UI elements. Init, login and Graph requests finish through callbacks, and each path that
 * learns the login state ends in DealWithFBMenus. The public methods serve as entry points for
 * login and for sharing fixed links, some picked at random.
 */
using System;
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FacebookScript : MonoBehaviour {

	public GameObject DialogLoggedIn;
	public GameObject DialogLoggedOut;
	public GameObject DialogUserName;
	public GameObject DialogProfilePic;

	public string currentSceneToShare;

	/// <summary>
	/// When the SDK is not ready, Init completes later in InitCallback, which does the same
	/// activation and menu refresh as the else branch.
	/// </summary>
	void Awake()
	{
		if (!FB.IsInitialized) {
			FB.Init(InitCallback, OnHideUnity);
		} else {
			FB.ActivateApp();
			DealWithFBMenus (FB.IsLoggedIn);
		}
	}

	/// <summary>
	/// Runs after Awake: hides the logged-in dialog, then reshows it and hides the logged-out one
	/// when a session already exists.
	/// </summary>
	void Start () 
	{
		if (DialogLoggedIn.gameObject != null)
		{
			DialogLoggedIn.SetActive (false);
		}

		if (FB.IsLoggedIn && (DialogLoggedIn.gameObject != null))
		{
			DialogLoggedIn.SetActive (true);
			DialogLoggedOut.SetActive (false);
		}
	}

	void InitCallback()
	{
		if (FB.IsInitialized) {
			FB.ActivateApp ();
			DealWithFBMenus (FB.IsLoggedIn);
		} else {
			Debug.Log ("Failed to Initialize the Facebook SDK");
		}
	}

	/// <summary>
	/// Time scale 0 freezes scaled-time gameplay, including Invoke timers, while the SDK reports
	/// the game hidden.
	/// </summary>
	void OnHideUnity(bool isGameShown)
	{
		if (!isGameShown) {
			Time.timeScale = 0;
		} else {
			Time.timeScale = 1;
		}
	}				
	public void FBlogin () 
	{
		List<string> permissions = new List<string> ();
		permissions.Add ("public_profile");
		permissions.Add ("email");
		permissions.Add ("user_friends");
		FB.LogInWithReadPermissions (permissions, AuthCallBack);
	}

	void AuthCallBack (ILoginResult result) 
	{
		// On an error the dialogs stay as they were; otherwise they are refreshed whether login
		// succeeded or not.
		if (result.Error != null)
		{
			Debug.Log (result.Error);
		} else
		{
			if (FB.IsLoggedIn) {
				Debug.Log ("FB logged in");
			} else {
				Debug.Log ("FB not logged in");
			}
			DealWithFBMenus (FB.IsLoggedIn);
		}
	}

	/// <summary>
	/// When logged in, also fires two Graph requests whose callbacks fill the name and picture
	/// later, in whichever order they return.
	/// </summary>
	void DealWithFBMenus (bool isLoggedIn)
	{
		if (isLoggedIn)
		{
			if (DialogLoggedIn.gameObject != null)
			{
				DialogLoggedIn.SetActive (true);
				DialogLoggedOut.SetActive (false);

				//HTTP request for user first name
				FB.API ("me/?fields=first_name", HttpMethod.GET, DisplayUserName, null);

				//HTTP request for user profile pic
				FB.API ("me/picture?type=square&height=200&width=200", HttpMethod.GET, DisplayProfilePic, null);
			}
		} else 
		{
			if (DialogLoggedIn.gameObject != null)
			{
				DialogLoggedIn.SetActive (false);
				DialogLoggedOut.SetActive (true);
			}
		}
	}

	void DisplayUserName (IResult result)
	{
		
		
		Text UserName = DialogUserName.GetComponent<Text> ();

		if (result.Error == null) {
			UserName.text = "Hi there, " + result.ResultDictionary ["first_name"];
		} else {
			Debug.Log (result.Error);
		}
	}

	void DisplayProfilePic (IGraphResult result)
	{
		if (result.Texture != null) 
		{
			Image ProfilePic = DialogProfilePic.GetComponent<Image> ();

			// The 200x200 rect matches the size asked for in the picture request; the default
			// Vector2 puts the pivot at the bottom-left corner.
			ProfilePic.sprite = Sprite.Create (result.Texture, new Rect (0, 0, 200, 200), new Vector2 ());
		}
	}



	public void ShareOnFacebook()
	{
		//share without custom-generated image

		int randonNumber = UnityEngine.Random.Range (0, 100);

		// Range(0, 100) yields 0 to 99, so 0 to 50 picks the first link 51 times in 100 and 51 to
		// 99 the second 49 times.
		if (randonNumber <= 50) 
		{		

			FB.ShareLink (
				new Uri ("http://www.sharepage.example/html/share/share_pc_1.html"),
				string.Empty,
				string.Empty,
				null,
				ShareCallBack);
		} else if (randonNumber > 50) 
		{
			FB.ShareLink (
				new Uri ("http://www.sharepage.example/html/share/share_pc_2.html"),
				string.Empty,
				string.Empty,
				null,
				ShareCallBack);
		}
	}

	public void ShareOnFacebook2()
	{
		
		// A value outside FC1 to FC5 shares nothing; FC4 splits 51/49 between two pages, and FC5
		// reuses FC4's second page.
		if (currentSceneToShare == "FC1")
		{
			FB.ShareLink (
				new Uri ("http://www.sharepage.example/html/share/1_share.html"),
				string.Empty,
				string.Empty,
				null,
				ShareCallBack);		
		} else if (currentSceneToShare == "FC2")
		{
			FB.ShareLink (
				new Uri ("http://www.sharepage.example/html/share/share_2.html"),
				string.Empty,
				string.Empty,
				null,
				ShareCallBack);
		} else if (currentSceneToShare == "FC3")
		{
			FB.ShareLink (
				new Uri ("http://www.sharepage.example/html/share/share_3.html"),
				string.Empty,
				string.Empty,
				null,
				ShareCallBack);
		} else if (currentSceneToShare == "FC4") 
		{
			int randonNumber = UnityEngine.Random.Range (0, 100);

			if (randonNumber <= 50) 
			{		

				FB.ShareLink (
					new Uri ("http://www.sharepage.example/html/share/share_4.html"),
					string.Empty,
					string.Empty,
					null,
					ShareCallBack);
			} else if (randonNumber >50)
			{
				FB.ShareLink (
					new Uri ("http://www.sharepage.example/html/share/share_5.html"),
					string.Empty,
					string.Empty,
					null,
					ShareCallBack);
			}
		} else if (currentSceneToShare == "FC5")
		{
			FB.ShareLink (
				new Uri ("http://www.sharepage.example/html/share/share_5.html"),
				string.Empty,
				string.Empty,
				null,
				ShareCallBack);
		}
	}

	public void ShareOnFacebook3()
	{
		//share without custom-generated image

		FB.ShareLink (
			new Uri ("http://www.sharepage.example/html/share/share_pc_f.html"),
			string.Empty,
			string.Empty,
			null,
			ShareCallBack);
	}

	public void ShareOnFacebook4()
	{
		//share without custom-generated image

		FB.ShareLink (
			new Uri ("http://www.sharepage.example/html/share/share_f.html"),
			string.Empty,
			string.Empty,
			null,
			ShareCallBack);
	}

	void ShareCallBack (IShareResult result)
	{
  
	}
}
