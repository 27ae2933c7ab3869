/*
 * When a tagged object enters this trigger, it is destroyed and halo prefabs are spawned, and its
 * tag decides which halo and how many. Clicker and Masher get one halo at their own position, with
 * MasherHalo for Masher. Slasher through Slasher Lv4 get one Halo at each point of their slasher
 * parent, from two up to five.
 */
using UnityEngine;

public class Destroy_Collision : MonoBehaviour
{
	/// <summary>
	/// Used for every tag except Masher.
	/// </summary>
	public GameObject Halo;

	public GameObject MasherHalo;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void OnTriggerEnter (Collider col)

	{
		// Tags are tested in order and only the first match runs, so one collider spawns halos for
		// one tag at most.
		if (col.gameObject.CompareTag("Clicker"))
		{
			Instantiate(Halo, col.gameObject.transform.position, Quaternion.identity);
			Destroy (col.gameObject);
		}

		else if (col.gameObject.CompareTag("Slasher"))
		{
			Destroy (col.gameObject);
			// Destroy only takes effect at the end of the frame, so the collider and its parent
			// Slasher can still be read after the call above. GetComponentInParent searches from
			// the collider's object upward.
			Instantiate(Halo, col.gameObject.GetComponentInParent<Slasher>().P1.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<Slasher>().P2.transform.position, Quaternion.identity);
		}

		else if (col.gameObject.CompareTag("Masher"))
		{
			Instantiate(MasherHalo, col.gameObject.transform.position, Quaternion.identity);			
			Destroy (col.gameObject);
		}

		else if (col.gameObject.CompareTag("Slasher Lv2"))
		{
			// Each tagged object needs a matching SlasherLv2 on itself or a parent. Every call
			// repeats that search from the collider's object.
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv2>().P1.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv2>().P2.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv2>().P3.transform.position, Quaternion.identity);
			Destroy (col.gameObject);
		}

		else if (col.gameObject.CompareTag("Slasher Lv3"))
		{
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv3>().P1.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv3>().P2.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv3>().P3.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv3>().P4.transform.position, Quaternion.identity);
			Destroy (col.gameObject);
		}

		else if (col.gameObject.CompareTag("Slasher Lv4"))
		{
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv4>().P1.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv4>().P2.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv4>().P3.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv4>().P4.transform.position, Quaternion.identity);
			Instantiate(Halo, col.gameObject.GetComponentInParent<SlasherLv4>().P5.transform.position, Quaternion.identity);
			Destroy (col.gameObject);
		}

	}
}
