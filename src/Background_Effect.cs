/*
 * Each frame, picks the fog material from the difficulty flags on DM, and at the two hardest
 * levels raises the energy of the background particles.
 */
using UnityEngine;

public class Background_Effect : MonoBehaviour {
	public Material[] BackgroundEffect;
	public ParticleEmitter BG;
	public DifficultyManager DM;
	public ParticleRenderer Fog;

	
	// Use this for initialization
		void Start () {
		
	
	}
	// Update is called once per frame
		void Update (){
		
		// The checks run in order, so if several flags are true, the last one wins; Normal and
		// Hard leave BG's energy at whatever it was last set to.
		if (DM.bIsNormal)
						Fog.material = BackgroundEffect [0];
		if (DM.bIsHard)
						Fog.material = BackgroundEffect [1];
		if (DM.bIsVeryHard) {

						Fog.material = BackgroundEffect [2];
						BG.minEnergy = 0.4f;
						BG.maxEnergy = 0.5f;
				}
		if (DM.bIsNightmare) {
						Fog.material = BackgroundEffect [3];
						BG.minEnergy = 1.0f;
						BG.maxEnergy = 1.5f;
				}
	
	}
}
