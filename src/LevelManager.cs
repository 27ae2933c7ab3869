/*
 * Switches the play area between stage objects on a timer. Update adds frame time to Timer, and
 * once Timer reaches WaitTime, ChangeStage picks a random stage from 1 to 5. It then activates
 * that stage's object, deactivates the others, points the camera and the rotating arrow, and
 * resets Timer. The five b-flags record which stage is current, since the normal and upward modes
 * share UpWardStage. SetNightmareStage is a separate public entry that shows NightmareStage and
 * clears every flag.
 */
using UnityEngine;
using System.Collections;

public class LevelManager : MonoBehaviour {

	//Variables
	CameraManager CamM;
	Arrows Arr;

	public float WaitTime;		//Time to wait until stage switch
	public FreezeTime FT;		//freeze time, if stage switched, to warn player
	private int StageNum;		//stage switched to
	/// <summary>
	/// After every branch that resets Timer, exactly one of these five flags is true;
	/// SetNightmareStage leaves all five false.
	/// </summary>
	public bool bNormalStage;	//bools for specific stages
	public bool bUpStage;
	public bool bRightStage;
	public bool bLeftStage;
	public bool bStillStage;

	//Gameobjects
	public GameObject UpWardStage;		//Stage objects
	public GameObject RightWardStage;
	public GameObject LeftWardStage;
	public GameObject StandStillStage;
	public GameObject NightmareStage;


	/// <summary>
	/// Seconds since the last stage change; ChangeStage resets it to 0 whenever it settles on a
	/// stage.
	/// </summary>
	public float Timer;

	//Scripts
	public SS_SpawnPoint SS_SPoint;

	// Use this for initialization
	void Start () {
		
		bNormalStage = true;
		
		StageNum = 0;
		
		// Both lookups go by scene object name; Find returns null for a renamed object, and
		// GetComponent then throws.
		CamM = GameObject.Find("Camera Manager").GetComponent<CameraManager>();
		Arr = GameObject.Find("GUI Manager").GetComponent<Arrows>();
		
		Timer = 0;
		
	}//end start
	
	// Update is called once per frame
	void Update () {
		
		Timer += Time.deltaTime;
		
		// Timer is not reset here, so if ChangeStage takes no branch, Timer stays over WaitTime
		// and another stage is drawn on the next frame.
		if(Timer >= WaitTime){
			ChangeStage();
		}
		
	}//end update

	public void ChangeStage(){

		// Integer Random.Range excludes its upper bound, so StageNum is 1 to 5, each equally
		// likely.
		StageNum = Random.Range(1,6);
		
		// Stage 1 is the normal mode on UpWardStage, with the camera normal and the arrow at 0
		// degrees. If the upward object is inactive while bNormalStage is already true, none of
		// the three branches match and nothing changes.
		if(StageNum == 1){
			
			if(!UpWardStage.activeSelf && !bNormalStage){
				
				Arr.RotateArrow.transform.eulerAngles = new Vector3(0,0,0);
				
				Arr.FlashRotArrow();
				CamM.SetCameraNormal();
				
				LeftWardStage.SetActive(false);
				RightWardStage.SetActive(false);
				StandStillStage.SetActive(false);
				StartCoroutine("ChangeTimer");
				
				bNormalStage = true;
				bUpStage = false;
				bRightStage = false;
				bLeftStage = false;
				bStillStage = false;
				
				UpWardStage.SetActive(true);
				
				Timer = 0;
				
				FT.FreezingTime();
				
			}else if(UpWardStage.activeSelf && !bNormalStage){
				
				Arr.RotateArrow.transform.eulerAngles = new Vector3(0,0,0);
				Arr.FlashRotArrow();
				
				CamM.SetCameraNormal();
				
				UpWardStage.SetActive(true);
				
				LeftWardStage.SetActive(false);
				StandStillStage.SetActive(false);
				RightWardStage.SetActive(false);
				
				bNormalStage = true;
				bUpStage = false;
				bRightStage = false;
				bLeftStage = false;
				bStillStage = false;
				
				Timer = 0;
				
				FT.FreezingTime();
				
				
			}else if(UpWardStage.activeSelf && bNormalStage){
				
				// Already in normal mode: the layout is reasserted and Timer reset, without the
				// arrow flash or the freeze.
				CamM.SetCameraNormal();
				
				UpWardStage.SetActive(true);
				
				LeftWardStage.SetActive(false);
				StandStillStage.SetActive(false);
				RightWardStage.SetActive(false);
				
				bNormalStage = true;
				bUpStage = false;
				bRightStage = false;
				bLeftStage = false;
				bStillStage = false;
				
				Timer = 0;
				
			}
		
		}//end Stage 1
		
		else if(StageNum == 2){
			
			// Stage 2 is the leftward stage. A fresh switch flashes the arrow, turns the camera
			// left and freezes time, while a repeat draw only resets objects, flags and Timer.
			if(!LeftWardStage.activeSelf){
				
				Arr.RotateArrow.transform.eulerAngles = new Vector3(0, 0, 180);
				
				Arr.FlashRotArrow();
				CamM.SetCameraLeft();
				
				UpWardStage.SetActive(false);
				RightWardStage.SetActive(false);
				StandStillStage.SetActive(false);
				StartCoroutine("ChangeTimer");
				
				LeftWardStage.SetActive(true);
				
				bNormalStage = false;
				bUpStage = false;
				bRightStage = false;
				bLeftStage = true;
				bStillStage = false;
				
				Timer = 0;
				
				FT.FreezingTime();
				
				
			}else{
				
				UpWardStage.SetActive(false);
				StandStillStage.SetActive(false);
				
				LeftWardStage.SetActive(true);
				RightWardStage.SetActive(false);
				
				bNormalStage = false;
				bUpStage = false;
				bRightStage = false;
				bLeftStage = true;
				bStillStage = false;
				
				Timer = 0;
				
			}
			
		}//end of Stage 2...
		
		else if(StageNum == 3){
			
			// Stage 3 follows the same pattern as stage 2, for the rightward stage and camera.
			if(!RightWardStage.activeSelf){
				
				Arr.RotateArrow.transform.eulerAngles = new Vector3(0, 0, 180);
				
				Arr.FlashRotArrow();
				
				CamM.SetCameraRight();
				
				UpWardStage.SetActive(false);
				LeftWardStage.SetActive(false);
				StandStillStage.SetActive(false);
				StartCoroutine("ChangeTimer");
				
				bNormalStage = false;
				bUpStage = false;
				bRightStage = true;
				bLeftStage = false;
				bStillStage = false;
				
				RightWardStage.SetActive(true);
				
				Timer = 0;
				
				FT.FreezingTime();
				
			}else{
				
				UpWardStage.SetActive(false);
				LeftWardStage.SetActive(false);
				
				RightWardStage.SetActive(true);
				StandStillStage.SetActive(false);
				
				bNormalStage = false;
				bUpStage = false;
				bRightStage = true;
				bLeftStage = false;
				bStillStage = false;
				
				Timer = 0;
				
			}
		}//end Stage 3...
		
		else if(StageNum == 4){
			
			// Stage 4 reuses UpWardStage with the camera set down and the arrow at -180 degrees;
			// bUpStage is what separates it from stage 1.
			if(!UpWardStage.activeSelf && !bUpStage){
				
				Arr.RotateArrow.transform.eulerAngles = new Vector3(0, 0, -180);
				Arr.FlashRotArrow();
				
				CamM.SetCameraDown();
				
				LeftWardStage.SetActive(false);
				RightWardStage.SetActive(false);
				StandStillStage.SetActive(false);
				StartCoroutine("ChangeTimer");
				
				UpWardStage.SetActive(true);
				
				bNormalStage = false;
				bUpStage = true;
				bRightStage = false;
				bLeftStage = false;
				bStillStage = false;
				
				Timer = 0;
				
				FT.FreezingTime();
				
			}else if(UpWardStage.activeSelf && !bUpStage){
				
				Arr.RotateArrow.transform.eulerAngles = new Vector3(0, 0, -180);
				Arr.FlashRotArrow();
				
				UpWardStage.SetActive(true);
				
				LeftWardStage.SetActive(false);
				RightWardStage.SetActive(false);
				StandStillStage.SetActive(false);
				
				CamM.SetCameraDown();
				
				Timer = 0;
				
				bNormalStage = false;
				bUpStage = true;
				bRightStage = false;
				bLeftStage = false;
				bStillStage = false;
				
				FT.FreezingTime();
				
			}else if(UpWardStage.activeSelf && bUpStage){
				
				UpWardStage.SetActive(true);
				
				LeftWardStage.SetActive(false);
				RightWardStage.SetActive(false);
				StandStillStage.SetActive(false);
				
				Timer = 0;
				
				bNormalStage = false;
				bUpStage = true;
				bRightStage = false;
				bLeftStage = false;
				bStillStage = false;
			}//end of Stage 4...
			
		}
		
		else if(StageNum == 5){
			
			// Stage 5 flashes every arrow and arms SS_SPoint. Setting bcanSpawn and zeroing its
			// Timer makes it spawn one group about six seconds later.
			if(!StandStillStage.activeSelf){
				Arr.FlashAll();
				CamM.SetCameraNormal();
				
				
				
				LeftWardStage.SetActive(false);
				RightWardStage.SetActive(false);
				UpWardStage.SetActive(false);
				
				bNormalStage = false;
				bUpStage = false;
				bRightStage = false;
				bLeftStage = false;
				bStillStage = true;
				
				
				StartCoroutine("ChangeTimer");
				StandStillStage.SetActive(true);
				
				SS_SPoint.bcanSpawn = true;
				SS_SPoint.Timer = 0;
				
				// When the standstill stage is already active, the else below calls ChangeStage
				// again to draw another stage, instead of leaving the stage unchanged.
				Timer = 0;
			}else
				ChangeStage();   //this would stand still and just count to waitTime.
			//so it calls on the function again. reselects a random stage. but does the function again
			
		}//end of Stage 5....


	}//end ChangeStage

	/// <summary>
	/// Shows NightmareStage and hides the four timed stages. It does not touch Timer, so Update
	/// still calls ChangeStage when Timer reaches WaitTime.
	/// </summary>
	public void SetNightmareStage(){

		NightmareStage.SetActive(true);
		CamM.SetCameraNormal();

		StandStillStage.SetActive(false);
		LeftWardStage.SetActive(false);
		RightWardStage.SetActive(false);
		UpWardStage.SetActive(false);
		
		bNormalStage = false;
		bUpStage = false;
		bRightStage = false;
		bLeftStage = false;
		bStillStage = false;

	}//end Nightmare Stage

	/// <summary>
	/// Started by name on each fresh stage switch; it waits 8 seconds and then ends with no further
	/// action.
	/// </summary>
	IEnumerator ChangeTimer(){
		yield return new WaitForSeconds (8);
	}
}//end class
