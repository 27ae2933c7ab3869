/*
 * Pauses spawning for a set time. FreezingTime sets the frozen flag. While it is set, Update shows
 * the freeze display, blocks spawning on the first eight spawn managers and sets their timers to
 * zero every frame. When the accumulated time reaches waitime, 3 seconds by default, the flag
 * clears.
 */
using UnityEngine;

public class FreezeTime : MonoBehaviour {
    public GameObject TimeFreezeGUI;
    public bool bIsTimeFrozen;
    public SpawnManager[] SpawnManagers;

    public float timer;
    public float waitime = 3;

	// Use this for initialization
	void Start () {
        TimeFreezeGUI.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
        if (bIsTimeFrozen)
        {
            timer += Time.deltaTime;
            TimeFreezeGUI.SetActive(true);
            // The array must hold at least eight managers, or this indexing fails.
            SpawnManagers[0].bcanSpawn = false;
            SpawnManagers[1].bcanSpawn = false;
            SpawnManagers[2].bcanSpawn = false;
            SpawnManagers[3].bcanSpawn = false;
            SpawnManagers[4].bcanSpawn = false;
            SpawnManagers[5].bcanSpawn = false;
            SpawnManagers[6].bcanSpawn = false;
            SpawnManagers[7].bcanSpawn = false;
            SpawnManagers[0].timer = 0;
            SpawnManagers[1].timer = 0;
            SpawnManagers[2].timer = 0;
            SpawnManagers[3].timer = 0;
            SpawnManagers[4].timer = 0;
            SpawnManagers[5].timer = 0;
            SpawnManagers[6].timer = 0;
            SpawnManagers[7].timer = 0;
        }
        else
            TimeFreezeGUI.SetActive(false);

        // This check sits outside the frozen branch, but timer only grows while time is frozen.
        if (timer >= waitime)
        {
            timer = 0;
            bIsTimeFrozen = false;
        }


	}

    public void FreezingTime()
    {
        bIsTimeFrozen = true;
    }
}
