using UnityEngine;

public class SpawnPoint : MonoBehaviour {
	
	public int limit;
	
	public GameObject[] blocks;

	public bool bIsSpawning;
	float Timer;
	
	public float waitTime;
	public float Blockdrag;
	
	// Use this for initialization
	void Start () {
		bIsSpawning = false;
		Timer = 0;
	}//end start
	
	// Update is called once per frame
	void Update () {
		
		if(bIsSpawning){
			Timer += Time.deltaTime;
		}
		
		// Timer only advances while spawning, so bIsSpawning clears waitTime seconds after Spawn.
		if(Timer >= waitTime){
			bIsSpawning = false;
			Timer = 0;
		}
	}//end Update
	
	public void Spawn(){
		
		bIsSpawning = true;			//set Timer

		//Pick a random block from the pool of blocks.
		int index = Mathf.Abs(Random.Range (0, blocks.Length - limit));
		
		GameObject blockSpawned = blocks[index];

		// Drag is set on the referenced object before cloning, so the new instance starts with it.
		blockSpawned.GetComponent<Rigidbody>().drag = Blockdrag;			//modify Drag

		
		//glider is special becasue it has to face foward but have side forces
		//all others face the direction of where they are.
		if(blockSpawned.name == "Glider" || blockSpawned.name == "Glider A"){
			
			Instantiate(blockSpawned, transform.position, Quaternion.Euler(0,0,-90));
			
		}//end if glider
		else{
			Instantiate(blockSpawned, transform.position, Quaternion.identity);
			
		}//end else
	}//end spawning
}//end class
