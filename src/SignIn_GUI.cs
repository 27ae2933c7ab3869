/*
 * Updates the sign-in button visuals every frame from FB.IsLoggedIn. Logged out: hovering a
 * "Respawn" collider shows SignInGUI[1], a Fire1 press there calls FB.Login with
 * SignIn.LoginCallback, and hovering anything else restores [0] and hides [1]. Logged in: [0] and
 * [1] are hidden, [2] appears once Ppic has a texture, and [3] follows hover over "Respawn".
 */
using UnityEngine;
using Facebook.MiniJSON;

public class SignIn_GUI : MonoBehaviour
{
	public GameObject[] SignInGUI;
	
	private SignIn ThisSignIn;
	
	public GUITexture Ppic;
	


	void Start()
	{
		SignInGUI[0].SetActive(true);
		// Requires a SignIn on the same GameObject, whose callback receives the login result.
		ThisSignIn = GetComponent<SignIn>();
	}

	void Update()
	{
		if(!FB.IsLoggedIn)
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			RaycastHit hit;

			if(Physics.Raycast(ray,out hit, 200.0f))
			{
				if(hit.collider.gameObject.CompareTag("Respawn"))
				{
					SignInGUI[1].SetActive(true);

					if(Input.GetButtonDown("Fire1"))
					{
						FB.Login("email,publish_actions", ThisSignIn.LoginCallback);
					}
				}
				
				// A ray that hits nothing changes neither entry, so the hover state holds until
				// another collider is hit.
				if(!hit.collider.gameObject.CompareTag("Respawn"))
				{
					SignInGUI[0].SetActive(true);
					SignInGUI[1].SetActive(false);
				}
			}
		}
		else
		{
		
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			SignInGUI[0].SetActive(false);
			SignInGUI[1].SetActive(false);
				
			if(Ppic.texture != null)
			{
				SignInGUI[2].SetActive(true);
			}
			
			RaycastHit hit;

			if(Physics.Raycast(ray,out hit, 200.0f))
			{
				if(hit.collider.gameObject.CompareTag("Respawn"))
				{
					SignInGUI[3].SetActive(true);
				}
				
				if(!hit.collider.gameObject.CompareTag("Respawn"))
				{
					SignInGUI[3].SetActive(false);
				}
			}
		}
	}
}
