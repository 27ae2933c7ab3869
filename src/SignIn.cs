/*
 * Wraps FB SDK sign-in. Awake disables the component and starts FB.Init, and OnInitComplete
 * enables it again. LoginCallback, which SignIn_GUI passes to FB.Login, re-enables the component
 * in every outcome. On success it requests the first name and starts a coroutine that downloads a
 * 210-pixel profile picture into profilePicture.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Facebook.MiniJSON;

public class SignIn : MonoBehaviour
{
	public GUITexture profilePicture;
	void Awake()
	{
		enabled = false;
		CallFBInit();
	}
	
	#region FB.Init() example
	
	public void CallFBInit()
	{ FB.Init( OnInitComplete ); }
	
	public void OnInitComplete()
	{
		enabled = true;
	}
	
	#endregion
	#region FB.Login() example
	
	public void LoginCallback( FBResult result )
	{
		if (result.Error != null)
		{
			enabled = true;
		}
		else if (!FB.IsLoggedIn)
		{
			enabled = true;
		}
		else
		{
			OnLoggedIn();
			enabled = true;
		}
	}
	
	#endregion
	#region FB.API() example
	
	private void OnLoggedIn()
	{
		Util.Log("Logged in. ID: " + FB.UserId);
		
		FB.API("/me?fields=first_name", Facebook.HttpMethod.GET, APICallback); 
		
		StartCoroutine (getFBPicture ());

	}
	
	// gets the first name
	private void APICallback( FBResult result )
	{
		// The as-cast yields null if the text is not a JSON object.
		var dict = Json.Deserialize(result.Text) as Dictionary<string, object>;

		string firstName = dict["first_name"].ToString();
	}
	
	// get user's profile picture with fb login
	public IEnumerator getFBPicture() {
		WWW www = new WWW ("http://graph.facebook.com/" + FB.UserId + "/picture?width=210&height=210");
		// Yielding on the WWW suspends the coroutine until the download finishes.
		yield return www;
		Texture2D tempPic = new Texture2D(24, 24);
		// LoadImageIntoTexture replaces the texture's size and pixels with the downloaded image,
		// so the starting 24×24 does not limit the result.
		www.LoadImageIntoTexture (tempPic);
		profilePicture.texture = tempPic;
	}
	
	#endregion
	#region FB.Logout() example
	public void CallFBLogout(){
		FB.Logout();
	}
	
	#endregion
}
