/*
 * A block broken by mashing. Each Mash call that sees a fire button or right click this frame
 * counts a hit and spawns a small halo, plus a shockwave while still under the limit. Update shows
 * a crack for hits one to three. Once hits reach MashLimit, it spawns halo, explosion and point
 * effects, plays a sound, adds score with Add5 and destroys itself. Gravity is off while time is
 * frozen and back on once the stage is not still.
 */
using UnityEngine;

public class Masher : MonoBehaviour
{
	
	public GameObject Halo;

	public GameObject MashHalo;
	
	public GameObject Shockwave;

	public GameObject Exp;

	public GameObject[] Cracks;

	public GameObject Point;



	
	public int MashLimit;
	private int MashNumb;
	private ScoreManager SM;
	private LevelManager LM;
	private FreezeTime FT;
	private SoundManager SoundM;

	// Use this for initialization
	void Start ()
	{

		MashNumb = 0;
		SM = GameObject.Find("Score Manager").GetComponent<ScoreManager>();
		FT = GameObject.FindWithTag ("FreezeTime").GetComponent <FreezeTime>();
		LM = GameObject.Find("Game Manager").GetComponent<LevelManager>();
		SoundM = GameObject.FindWithTag ("Sound").GetComponent <SoundManager>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (FT.bIsTimeFrozen == true)//works
		{
			rigidbody.useGravity = false;
		}
		
		else if (LM.bStillStage == false)//works
		{
			rigidbody.useGravity = true;
		}

		// Cracks needs at least three entries. Earlier cracks stay active as later ones appear.
		if (MashNumb == 1)
		{
			Cracks[0].SetActive (true);
		}

		else if (MashNumb == 2)
		{
			Cracks[1].SetActive (true);
		}

		else if (MashNumb == 3)
		{
			Cracks[2].SetActive (true);
		}

		// A MashLimit of 0 or less breaks the block on the first frame.
		if (MashNumb >= MashLimit)
		{

			Instantiate (Halo, gameObject.transform.position + new Vector3(0, -0.4f, 0), Quaternion.identity);

			Instantiate (Exp,  gameObject.transform.position + new Vector3(0, -0.4f, 0), Quaternion.identity);
			Instantiate (Point, gameObject.transform.position + new Vector3(0, -0.1f, 0), Quaternion.identity);

			Destroy (gameObject);
			SoundM.Masher2Play ();

			SM.Add5();
		}
	}

	public void Mash ()
	{

		if (Input.GetButtonDown ("Fire1")|| Input.GetMouseButtonDown (1))//works
		{
			Instantiate (MashHalo,  gameObject.transform.position + new Vector3(0, -0.2f, 0), Quaternion.identity);
			MashNumb ++;
			SoundM.Masher1Play ();
			if (MashNumb < MashLimit)
			{
				Instantiate (Shockwave,  gameObject.transform.position + new Vector3(0, -0.5f, 0), Quaternion.identity);
			}
		}

	}
}
