/*
 * Acts as a stage-ending spinner: while it exists Update zeroes the level manager's timer each
 * frame, Spin turns it by the cursor's horizontal offset and burns SpinTime while the left button
 * is held, and when SpinTime runs out it spawns effects, adds score and calls ChangeStage.
 */
using UnityEngine;

public class Spinner : MonoBehaviour {

	public float SpinTime;
	public GameObject Shockwave;
    private ScoreManager SM;
    private LevelManager LM;
	public GameObject Halo;
	public GameObject Exp;
    private SoundManager SoundM;
    
	void Start () {
        SM = GameObject.Find("Score Manager").GetComponent<ScoreManager>(); // score update
        LM = GameObject.Find("Game Manager").GetComponent<LevelManager>(); //level manager connect
        SoundM = GameObject.FindWithTag("Sound").GetComponent<SoundManager>();// function connect
	}
	
	void Update () {
        LM.Timer = 0; //disable timer

        if (Input.GetMouseButtonUp (0)) {
		}
        if (SpinTime <= 0f)  //how to win
		{
			Instantiate (Halo, gameObject.transform.position , Quaternion.identity);
			Instantiate (Exp, gameObject.transform.position , Quaternion.identity);
            SoundM.SpinnerYPlay();
			Destroy(gameObject);
            
			// Still runs after Destroy, which Unity defers to frame end.
			SM.Add50();
            LM.Timer = 0;
            LM.ChangeStage(); //next stage
        }
	}

    public void Spin () { //attack function
        if (Input.GetMouseButton(0)) {
            // A shockwave is spawned on every call with the button held, matching the object's
            // current rotation.
            Instantiate(Shockwave, gameObject.transform.position, gameObject.transform.rotation);
            float mouseX = Input.mousePosition.x - Camera.main.WorldToScreenPoint(transform.position).x;
            gameObject.transform.Rotate(new Vector3(0f, 0f, mouseX));
            SpinTime -= Time.deltaTime;
            SoundM.SpinnerXPlay(); //sound
        }
	}
}
