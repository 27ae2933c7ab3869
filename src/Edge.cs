/*
 * Removes objects that reach this trigger edge without any penalty. Clickers and mashers get a
 * halo at their own position. Slashers get one halo at each of their numbered points, and then the
 * colliding object is destroyed. Health, combo and sound are not touched here.
 */
using UnityEngine;

public class Edge : MonoBehaviour {
	public GameObject Halo;
	public GameObject MasherHalo;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.CompareTag ("Clicker")) {
			Instantiate (Halo, col.gameObject.transform.position, Quaternion.identity);
			Destroy (col.gameObject);
		}
        else if (col.gameObject.CompareTag("Slasher"))
        {			
			// Here the object is destroyed first. This still works because Unity's Destroy takes
			// effect only at the end of the frame, so the parent lookups on the next lines still
			// succeed.
			Destroy (col.gameObject);
			// The halos go at the P1 and P2 points of the Slasher found on the object or its
			// parents, not at the collided object's own position.
			Instantiate (Halo, col.gameObject.GetComponentInParent<Slasher>().P1.transform.position, Quaternion.identity);
			Instantiate (Halo, col.gameObject.GetComponentInParent<Slasher>().P2.transform.position, Quaternion.identity);
		}
		else if (col.gameObject.CompareTag ("Masher")) {
			// Mashers use their own halo prefab.
			Instantiate(MasherHalo, col.gameObject.transform.position, Quaternion.identity);
			Destroy (col.gameObject);
		}	
		else if (col.gameObject.CompareTag ("Slasher Lv2")) {
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv2>().P1.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv2>().P2.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv2>().P3.transform.position, Quaternion.identity);
			Destroy (col.gameObject);
		}	
		else if (col.gameObject.CompareTag ("Slasher Lv3")) {
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv3>().P1.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv3>().P2.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv3>().P3.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv3>().P4.transform.position, Quaternion.identity);
			Destroy (col.gameObject);
		}
        else if (col.gameObject.CompareTag("Slasher Lv4"))
        {
			// Level 4 has five points, so five halos appear.
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv4>().P1.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv4>().P2.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv4>().P3.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv4>().P4.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv4>().P5.transform.position, Quaternion.identity);
			Destroy (col.gameObject);
		}
	}
}
