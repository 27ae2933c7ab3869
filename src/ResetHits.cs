/*
 * Clears menu slash progress. While any of the eight Hits sprites is shown, Timer counts up, and
 * after ten seconds Reset clears every hit flag on Play, About and How_to and hides all eight
 * sprites. Menu_Play and Menu_Masher also call Reset directly.
 */
using UnityEngine;

public class ResetHits : MonoBehaviour {
	
	public Menu_Play Play;
	public Menu_About About;
	public Menu_About How_to;

	public SpriteRenderer[] Hits;
	
	public float Timer;
	float WaitTime = 10.0f;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Hits must hold at least eight entries. Timer restarts at 0 whenever none is shown.
		if(Hits[0].enabled || Hits[1].enabled || Hits[2].enabled  || Hits[3].enabled || Hits[4].enabled || Hits[5].enabled || Hits[6].enabled || Hits[7].enabled)
		{
			Timer += Time.deltaTime;
			if(Timer >= WaitTime)
			{
				Reset();
			}
		}
		else
		{
			Timer = 0;
		}
		
	}
	
	public void Reset()
	{
		Play.P1Hit = false;
		Play.P2Hit = false;
		
		About.P1Hit = false;
		About.P2Hit = false;
		About.P3Hit = false;
		
		How_to.P1Hit = false;
		How_to.P2Hit = false;
		How_to.P3Hit = false;
		
		Timer = 0;
		
		Hits[0].enabled = false;
		Hits[1].enabled = false;
		Hits[2].enabled = false;
		Hits[3].enabled = false;
		Hits[4].enabled = false;
		Hits[5].enabled = false;
		Hits[6].enabled = false;
		Hits[7].enabled = false;
	}

}
