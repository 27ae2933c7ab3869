/*
 * Spawns one random prefab for the standstill stage each time it is armed. LevelManager sets
 * bcanSpawn and zeroes Timer, and Update then waits until Timer reaches WaitTime before calling
 * Spawn. Spawn instantiates one of sixteen prefabs and clears bcanSpawn, so nothing more spawns
 * until it is armed again.
 */
using UnityEngine;

public class SS_SpawnPoint : MonoBehaviour {
	
	public bool bcanSpawn;
	//Stage Setup
	public GameObject Spinner;
	public GameObject MegaMasher;
	public GameObject Group1;
	public GameObject Group2;
	public GameObject Group3;
	public GameObject Group4;
	public GameObject Group5;
	public GameObject Group6;
	public GameObject Group7;
	public GameObject Group8;
	public GameObject Group9;
	public GameObject Group10;
	public GameObject Group11;
	public GameObject Group12;
	public GameObject Group13;
	public GameObject Group14;

	/// <summary>
	/// Fixed at 6 seconds in Start rather than taken from the Inspector.
	/// </summary>
	private float WaitTime;
	public float Timer;

	// Use this for initialization
	void Start () {
		WaitTime = 6;
	}
	
	// Update is called once per frame
	void Update () {
	
		// Timer keeps growing while disarmed, so arming without a reset would spawn on the next
		// frame.
		Timer += Time.deltaTime;

		if(bcanSpawn && Timer >= WaitTime){
			Spawn();
		}
	}//end Upadte

	void Spawn(){

		// The integer upper bound is excluded, giving 1 to 16, with each prefab equally likely and
		// exactly one branch taken.
		int RandomNum = Random.Range (1,17);
			
		// Spinner and MegaMasher appear at this object's position; the groups use fixed world
		// positions written in each branch.
		if(RandomNum == 1){
			Instantiate (Spinner, transform.position, Quaternion.identity);
			// Disarming here limits Spawn to one prefab per arming, even though Timer is not
			// reset.
			bcanSpawn = false;
		}

		if(RandomNum == 2){
			Instantiate (MegaMasher, transform.position, Quaternion.identity);
			bcanSpawn = false;
		}

		if(RandomNum == 3){
			Instantiate (Group1, new Vector3(-3,12,0), Quaternion.identity);
			bcanSpawn = false;
		}

		if(RandomNum == 4){
			Instantiate (Group2, new Vector3(-5, 3.5f,105) ,Quaternion.identity);
			bcanSpawn = false;
		}

		if(RandomNum == 5){
			Instantiate(Group3, new Vector3(3.073236f, 1.886f, 0), Quaternion.identity);
			bcanSpawn = false;
		}

		if(RandomNum == 6){
			Instantiate(Group4,new Vector3(4.5f, 4.5f, 0),Quaternion.identity);
			bcanSpawn = false;
		}

		if(RandomNum == 7){
			Instantiate(Group5,new Vector3(1, 8,0),Quaternion.identity);
			bcanSpawn = false;
		}

		if(RandomNum == 8){
			Instantiate(Group6, new Vector3(1, 2.5f,0), Quaternion.identity);
			bcanSpawn = false;
		}

		if(RandomNum == 9){
			Instantiate(Group7, new Vector3(3.2f, -1.5f ,0), Quaternion.identity);
			bcanSpawn = false;
		}

		if(RandomNum == 10){
			Instantiate(Group8, new Vector3(5,2,6),Quaternion.identity);
			bcanSpawn = false;
		}

		if(RandomNum == 11){
			Instantiate(Group9, new Vector3(-1.5f, -1.5f, 0), Quaternion.identity);
			bcanSpawn = false;
		}

		if(RandomNum == 12){
			Instantiate(Group10, new Vector3(-1.5f, 1.5f, 10), Quaternion.identity);
			bcanSpawn = false;
		}

		if(RandomNum == 13){
			Instantiate(Group11, new Vector3(-0.8f,4.0f, 0), Quaternion.identity);
			bcanSpawn = false;
		}

		if(RandomNum == 14){
			Instantiate(Group12, new Vector3(0.5f, 6.5f, 0), Quaternion.identity);
			bcanSpawn = false;
		}

		if(RandomNum == 15){
			Instantiate(Group13, new Vector3(9.25f, 7.5f, 0), Quaternion.identity);
			bcanSpawn = false;
		}

		if(RandomNum == 16){
			Instantiate(Group14, new Vector3(7.3f, 3.5f, 0) ,Quaternion.identity);
			bcanSpawn = false;
		}

	}//end spawn
}//end class
