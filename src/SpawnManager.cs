using UnityEngine;

public class SpawnManager : MonoBehaviour {

	public GameObject[] spawnpoints;

	public float timer;
	public float waitTime;

	public bool bcanSpawn;

	// Use this for initialization
	void Start () {
		
		// Spawns once right at start and resets the timer.
		SelectSpawnPoint();	//Select a random SpawnPoint
		timer = 0;			//force timer to 0 first frame
		
	}//end start
	// Update is called once per frame
	void Update () {
		
		timer += Time.deltaTime;

		// bcanSpawn stays set until SelectSpawnPoint clears it, so one attempt is made per expiry.
		if(timer >= waitTime){
			bcanSpawn = true;
		}
		
		if(bcanSpawn){
			SelectSpawnPoint();
		}//end max num blocks on screen
	}//end update

	public void SelectSpawnPoint(){

		//generate a random index into the spawnpoints
		int index = Mathf.Abs(Random.Range (0, spawnpoints.Length));

		// Every entry needs a SpawnPoint component.
		GameObject SpawnPoint = spawnpoints[index];

		//Check if the spawnpoint is already spawning.
		if(!SpawnPoint.GetComponent<SpawnPoint>().bIsSpawning){

			//if not spawning, then spawn here, randomly.
			SpawnPoint.GetComponent<SpawnPoint>().Spawn();
			timer = 0;
			bcanSpawn = false;

		}//ENd if
		else{

			//if spawning, set timer to 75% of wait time
			//so game will retry at a closer time.
			bcanSpawn = false;
			// Example: with waitTime 2 and timer 2, the timer becomes 1.5 and the next try comes
			// about 0.5 s later.
			timer = timer * 0.75f;

		}//end else

	}//end spawnBlock

}//end class
