using UnityEngine;

/// <summary>
/// Trigger volume at the stage edge that removes any tagged object entering it, with effects, a
/// camera shake and a combo reset.
/// </summary>
public class BoundaryDemo : MonoBehaviour {


	public GameObject Halo;
	public GameObject Shockwave;
	public CameraShake CShake;
	private ComboManager CM;
	// Use this for initialization
	void Start () {
		// Looks the manager up by exact object name once, so renaming "Game Manager" breaks every
		// later combo reset.
		CM = GameObject.Find ("Game Manager").GetComponentInChildren<ComboManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Branches are chosen by tag, so an object with an untagged or differently tagged collider
	/// passes through untouched.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		//should any clickers leave the stage, destroy them and reset combo.
		if (col.gameObject.CompareTag ("Clicker")) {
			GameObject.Instantiate (Halo, col.gameObject.transform.position, Quaternion.identity);
			GameObject.Instantiate (Shockwave, col.gameObject.transform.position, Quaternion.identity);
			GameObject.Destroy (col.gameObject);
			CShake.Shake(0.1F);
			CM.comboMultipler = 1;
		}
		//should any slashers leave the stage, destroy them, reset their hit check and reset combo.
		else if (col.gameObject.CompareTag ("Slasher")) {
			GameObject.Instantiate (Halo, col.gameObject.transform.position, Quaternion.identity);
			GameObject.Instantiate (Shockwave, col.gameObject.transform.position, Quaternion.identity);
			// Hit flags are cleared on the parent Slasher before the collider object is destroyed,
			// so a slasher built from several parts starts clean.
			col.gameObject.GetComponentInParent<Slasher>().P1Hit = false;
			col.gameObject.GetComponentInParent<Slasher>().P2Hit = false;
			GameObject.Destroy (col.gameObject);
				CShake.Shake(0.1F);
			CM.comboMultipler = 1;
		}
		//should any slasher (lv 2) leave the stage, destroy them, reset their hit check and reset combo.
		else if (col.gameObject.CompareTag ("Slasher Lv2")) {
			// Level 2 slashers track three hit flags, level 3 four and level 4 five; each branch
			// clears all of them.
			col.gameObject.GetComponentInParent<SlasherLv2>().P1Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv2>().P2Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv2>().P3Hit = false;
			// Effects are spawned at the object's position before Destroy, which takes effect at
			// the end of the frame.
			GameObject.Instantiate (Halo, col.gameObject.transform.position, Quaternion.identity);
			GameObject.Instantiate (Shockwave, col.gameObject.transform.position, Quaternion.identity);
			GameObject.Destroy (col.gameObject);

				CShake.Shake(0.1F);
			// Any object leaving the stage drops the combo multiplier back to 1.
			CM.comboMultipler = 1;
		}
		//should any slasher (lv 3) leave the stage, destroy them, reset their hit check and reset combo.
		else if (col.gameObject.CompareTag ("Slasher Lv3")) {
			col.gameObject.GetComponentInParent<SlasherLv3>().P1Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv3>().P2Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv3>().P3Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv3>().P4Hit = false;
			GameObject.Instantiate (Halo, col.gameObject.transform.position, Quaternion.identity);
			GameObject.Instantiate (Shockwave, col.gameObject.transform.position, Quaternion.identity);
			GameObject.Destroy (col.gameObject);
				CShake.Shake(0.1F);
			CM.comboMultipler = 1;
		}
		//should any slasher (lv 4) leave the stage, destroy them, reset their hit check and reset combo.
		else if (col.gameObject.CompareTag ("Slasher Lv4")) {
			col.gameObject.GetComponentInParent<SlasherLv4>().P1Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv4>().P2Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv4>().P3Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv4>().P4Hit = false;
			col.gameObject.GetComponentInParent<SlasherLv4>().P5Hit = false;
			GameObject.Instantiate (Halo, col.gameObject.transform.position, Quaternion.identity);
			GameObject.Instantiate (Shockwave, col.gameObject.transform.position, Quaternion.identity);
			GameObject.Destroy (col.gameObject);
				CShake.Shake(0.1F);
			CM.comboMultipler = 1;
		}
		//should any mashers leave the stage, destroy them and reset combo.
		else if (col.gameObject.CompareTag ("Masher")) {
			GameObject.Instantiate (Halo, col.gameObject.transform.position, Quaternion.identity);
			GameObject.Instantiate (Shockwave, col.gameObject.transform.position, Quaternion.identity);
			GameObject.Destroy (col.gameObject);
			CShake.Shake(0.1F);
			CM.comboMultipler = 1;
		}
	}
}
