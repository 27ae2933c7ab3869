/*
 * Handles objects that reach this trigger. Each recognised tag spawns a halo and a shockwave at
 * the object, destroys it, subtracts health, shakes the camera, resets the combo multiplier to 1
 * and plays the hit sound. Damage grows with the kind of object, from 75 for a clicker up to 250
 * for a masher. Each hit also disables the pause button, and Update turns it back on after half a
 * second.
 */
using UnityEngine;

public class Boundaries : MonoBehaviour {

	public HealthBar Health;
	public GameObject Halo;
    public GameObject Shockwave;
	public CameraShake CShake;
	private ComboManager CM;
	private SoundManager SoundM;
	
	public Pause_Button PB;
	
	private float Timer;
	private float WaitTime = 0.5f;

	// Use this for initialization
	void Start () {
		// Both lookups need an object named "Game Manager" and an object tagged "Sound" in the
		// scene when this starts.
		CM = GameObject.Find ("Game Manager").GetComponentInChildren<ComboManager>();
		SoundM = GameObject.FindWithTag("Sound").GetComponent<SoundManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
		// The timer only runs while the pause button is disabled. After 0.5 s it is reset and the
		// button is enabled again, so pausing is blocked briefly after each hit. At 60 fps that is
		// about 30 frames.
		if(PB.enabled == false){
			Timer += Time.deltaTime;
		    if(Timer >= WaitTime) {
			Timer = 0;
			PB.enabled = true;
		}
	 }
	}
	
	/// <summary>
	/// Objects whose tag is not listed below pass through with no effect.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if (col.gameObject.CompareTag ("Clicker")) {
			PB.enabled = false;
			Instantiate(Halo, col.gameObject.transform.position, Quaternion.identity);
            Instantiate(Shockwave, col.gameObject.transform.position, Quaternion.identity);
			Destroy (col.gameObject);
			Health.MinusHealth(75);
			CShake.Shake(0.1f);
			CM.comboMultipler = 1;
			SoundM.HitPlay();
		}
        else if (col.gameObject.CompareTag("Slasher"))
        {
			PB.enabled = false;
			Instantiate (Halo, col.gameObject.transform.position, Quaternion.identity);
            Instantiate(Shockwave, col.gameObject.transform.position, Quaternion.identity);
			// The hit flags belong to the Slasher found on the collided object or its parents, and
			// they are cleared before the object is destroyed.
			col.gameObject.GetComponentInParent<Slasher>().P1Hit = false;
			col.gameObject.GetComponentInParent<Slasher>().P2Hit = false;
			Destroy (col.gameObject);
			Health.MinusHealth(100);
			CShake.Shake(0.1f);
			CM.comboMultipler = 1;
			SoundM.HitPlay();
		}
        else if(col.gameObject.CompareTag("Slasher Lv2"))
        {
			PB.enabled = false;
			// Each slasher level has one more hit flag than the level before, and all of them are
			// cleared here.
			col.gameObject.GetComponentInParent<SlasherLv2>().P1Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv2>().P2Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv2>().P3Hit = false;
			Instantiate (Halo, col.gameObject.transform.position, Quaternion.identity);
            Instantiate(Shockwave, col.gameObject.transform.position, Quaternion.identity);
			Destroy (col.gameObject);
			Health.MinusHealth(125);
			CShake.Shake(0.1f);
			CM.comboMultipler = 1;		
			SoundM.HitPlay();
		}
        else if(col.gameObject.CompareTag("Slasher Lv3"))
        {
			PB.enabled = false;
			col.gameObject.GetComponentInParent<SlasherLv3>().P1Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv3>().P2Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv3>().P3Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv3>().P4Hit = false;
			Instantiate (Halo, col.gameObject.transform.position, Quaternion.identity);
            Instantiate(Shockwave, col.gameObject.transform.position, Quaternion.identity);
			Destroy (col.gameObject);
			Health.MinusHealth(150);
			CShake.Shake(0.1f);
			CM.comboMultipler = 1;
			SoundM.HitPlay();
		}
        else if(col.gameObject.CompareTag("Slasher Lv4"))
        {
			PB.enabled = false;
			col.gameObject.GetComponentInParent<SlasherLv4>().P1Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv4>().P2Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv4>().P3Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv4>().P4Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv4>().P5Hit = false;
			Instantiate (Halo, col.gameObject.transform.position, Quaternion.identity);
            Instantiate(Shockwave, col.gameObject.transform.position, Quaternion.identity);
			Destroy (col.gameObject);
			Health.MinusHealth(200);
			CShake.Shake(0.1f);
			CM.comboMultipler = 1;
			SoundM.HitPlay();
		}
        else if(col.gameObject.CompareTag("Masher"))
        {
			PB.enabled = false;
			Instantiate (Halo, col.gameObject.transform.position, Quaternion.identity);
            Instantiate(Shockwave, col.gameObject.transform.position, Quaternion.identity);
			Destroy (col.gameObject);
			// A masher costs the most health of any tag handled here.
			Health.MinusHealth(250);
			CShake.Shake(0.1f);
			CM.comboMultipler = 1;
			SoundM.HitPlay();
		}
	}
}
