/*
 * A large masher that ends the stage. Each Mash call that sees a fire button or right click spawns
 * a point, adds score with Add5 and plays a sound. Below MashLimit it also shakes the camera and
 * spawns a halo and a shockwave. Update reveals cracks in pairs at odd hit counts and keeps
 * LevelManager.Timer at zero. When hits reach MashLimit, it spawns final effects, destroys itself
 * and calls ChangeStage.
 */
using UnityEngine;

public class Mega_Masher : MonoBehaviour
	
{
	public int MashLimit;
	private int MashNumb;
	private ScoreManager SM;
	private LevelManager LM;

	public GameObject[] Cracks;

	public GameObject Halo;

	public GameObject Exp;

	public GameObject MashHalo;

	public GameObject Shockwave;

	public GameObject Point;

	private SoundManager SoundM;

	public CameraShake MasherShake;

	// Use this for initialization
	void Start ()
	{
		
		MashNumb = 0;
		SM = GameObject.Find("Score Manager").GetComponent<ScoreManager>();
		LM = GameObject.Find("Game Manager").GetComponent<LevelManager>();
		SoundM = GameObject.FindWithTag ("Sound").GetComponent <SoundManager>();

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Cracks needs at least seven entries.
		if (MashNumb == 1)
		{
			Cracks[0].SetActive (true);
		}
		
		else if (MashNumb == 3)
		{
			Cracks[1].SetActive (true);
			Cracks[2].SetActive (true);
		}
		
		else if (MashNumb == 5)
		{
			Cracks[3].SetActive (true);
			Cracks[4].SetActive (true);
		}
		
		else if (MashNumb == 7)
		{
			Cracks[5].SetActive (true);
			Cracks[6].SetActive (true);
		}
		
		LM.Timer = 0.0f;
		
		// With MashLimit 7, the seventh Mash reveals the last crack pair and ends the stage in the
		// same Update. A MashLimit of 0 or less ends it on the first frame.
		if (MashNumb >= MashLimit)
		{
			Instantiate (Halo, gameObject.transform.position + new Vector3(0, 2, 0), Quaternion.identity);
			Instantiate (Exp,  gameObject.transform.position, Quaternion.identity);
			SoundM.MasherYPlay ();

			Destroy (gameObject);
			LM.Timer = 0.0f;
			LM.ChangeStage ();
		}
	}
	
	public void Mash ()
	{
		
		if (Input.GetButtonDown ("Fire1")|| Input.GetMouseButtonDown (1))//works
		{
			Instantiate (Point,  gameObject.transform.position + new Vector3(0, -5.00f, 0), Quaternion.identity);
			MashNumb ++;
			SM.Add5();
			SoundM.MasherXPlay();

			// The last mash skips the shake, halo and shockwave, but it has already scored above.
			if (MashNumb < MashLimit)
			{
				MasherShake.Shake(0.05f);

				Instantiate (MashHalo,  gameObject.transform.position + new Vector3(0, 2, 0), Quaternion.identity);
				Instantiate (Shockwave,  gameObject.transform.position, Quaternion.identity);
			}
		}
		
	}
}
