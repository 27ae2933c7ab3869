/*
 * Tracks a ten-step key and mouse sequence in CheatInput and, once every step is set, cycles the
 * saved "Duststorm" preference through 1, 2 and 3, spawning RevealAction each time and clearing
 * the sequence. Update advances the steps and calls Reveal, and Reveal calls CodeClear only when
 * the stored value is 1, 2 or 3.
 */
using UnityEngine;

public class RevealCode : MonoBehaviour {
	private bool bCheatEntered;
	/// <summary>
	/// Needs at least ten entries; Start, Update and CodeClear index 0 through 9.
	/// </summary>
	public bool[] CheatInput;
	public float WaitTime = 10.0f;
	public float Timer;
	public GameObject RevealAction;
	
	void Start () {//code reset
		CheatInput[0] = false;
		CheatInput[1] = false;
		CheatInput[2] = false;
		CheatInput[3] = false;
		CheatInput[4] = false;
		CheatInput[5] = false;
		CheatInput[6] = false;
		CheatInput[7] = false;
		CheatInput[8] = false;
		CheatInput[9] = false;
	}
	
	/// <summary>
	/// The else-if chain advances at most one step per frame, so one press cannot fill two steps; a
	/// wrong key leaves earlier progress in place rather than resetting it.
	/// </summary>
	void Update () {
		//up , up ,down ,down ,left ,right ,left ,right ,rightclick ,leftclick , step by step code clear
		if (!CheatInput[0]&&(Input.GetKeyDown(KeyCode.UpArrow)||Input.GetKeyDown(KeyCode.W)))CheatInput[0] = true;
		else if (CheatInput[0]&&!CheatInput[1]&&(Input.GetKeyDown(KeyCode.UpArrow)||Input.GetKeyDown(KeyCode.W)))CheatInput[1] = true;
		else if (CheatInput[1]&&!CheatInput[2]&&(Input.GetKeyDown(KeyCode.DownArrow)||Input.GetKeyDown(KeyCode.S)))CheatInput[2] = true;
		else if (CheatInput[2]&&!CheatInput[3]&&(Input.GetKeyDown(KeyCode.DownArrow)||Input.GetKeyDown(KeyCode.S)))CheatInput[3] = true;
		else if (CheatInput[3]&&!CheatInput[4]&&(Input.GetKeyDown(KeyCode.LeftArrow)||Input.GetKeyDown(KeyCode.A)))CheatInput[4] = true;
		else if (CheatInput[4]&&!CheatInput[5]&&(Input.GetKeyDown(KeyCode.RightArrow)||Input.GetKeyDown(KeyCode.D)))CheatInput[5] = true;
		else if (CheatInput[5]&&!CheatInput[6]&&(Input.GetKeyDown(KeyCode.LeftArrow)||Input.GetKeyDown(KeyCode.A)))CheatInput[6] = true;
		else if (CheatInput[6]&&!CheatInput[7]&&(Input.GetKeyDown(KeyCode.RightArrow)||Input.GetKeyDown(KeyCode.D)))CheatInput[7] = true;
		else if (CheatInput[7]&&!CheatInput[8]&&Input.GetMouseButtonDown(1))CheatInput[8] = true;
		else if (CheatInput[8]&&!CheatInput[9]&&Input.GetMouseButtonDown(0))CheatInput[9] = true;
	
		if (CheatInput[0]&&CheatInput[1]&&CheatInput[2]&&CheatInput[3]&&CheatInput[4]&&CheatInput[5]&&CheatInput[6]&&CheatInput[7]&&CheatInput[8]&&CheatInput[9])
			bCheatEntered = true;
		
		if (bCheatEntered)
		{ //if code completed access the reveal function
				Reveal();
		}
	}
	
	/// <summary>
	/// Each completed entry moves the stored value one step around 1, 2, 3 and back to 1; any other
	/// stored value, including the 0 that GetInt returns for an unsaved key, matches no branch and
	/// leaves the entered code in place.
	/// </summary>
	void Reveal(){ //reveal function
		//will make game easier to look at where slasher is going to slash
		if (PlayerPrefs.GetInt("Duststorm") == 1){ //enable reveal
			PlayerPrefs.SetInt ("Duststorm" , 2);
			
			Instantiate(RevealAction, new Vector3(15, 10, 0), Quaternion.identity);
			CodeClear(); //code clear after used
		}
		else if (PlayerPrefs.GetInt("Duststorm") ==2){
			PlayerPrefs.SetInt ("Duststorm", 3);
			Instantiate(RevealAction, new Vector3(15, 10, 0), Quaternion.identity);
			CodeClear();
		}
		else if(PlayerPrefs.GetInt("Duststorm") == 3){
			PlayerPrefs.SetInt ("Duststorm", 1);
			Instantiate(RevealAction, new Vector3(15, 10, 0), Quaternion.identity);
			CodeClear();
		}
	}
	/// <summary>
	/// Also drops bCheatEntered, so Update stops calling Reveal until the whole sequence is entered
	/// again.
	/// </summary>
	void CodeClear(){ //reset the code input
		CheatInput[0] = false;
		CheatInput[1] = false;
		CheatInput[2] = false;
		CheatInput[3] = false;
		CheatInput[4] = false;
		CheatInput[5] = false;
		CheatInput[6] = false;
		CheatInput[7] = false;
		CheatInput[8] = false;
		CheatInput[9] = false;
		bCheatEntered = false;
	}
}
