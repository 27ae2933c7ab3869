/*
 * Keeps the pending point total and shows it as a display score that counts up by one per frame,
 * alongside the current combo multiplier. Each AddN awards N points, or N times the multiplier
 * during a combo. After that it bumps the multiplier and, if a heal was flagged, pays health and
 * clears the flag.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour 
{
    public HealthBar Health;

	public GUIText Points;
    public GUIText Combo;
	private int pnts;
	public int Score;
    ComboManager CM;

	// Use this for initialization
	void Start () 
    {
        CM = GameObject.Find("Game Manager").GetComponentInChildren<ComboManager>();
		pnts = 0;
	}
	
	// Update is called once per frame
	void Update () 
    {
        Combo.text = "x" + CM.comboMultipler.ToString ();
		// One step per frame, so a 50-point award takes 50 frames to finish counting.
		if (Score < pnts) 
		{
			Score++;
		}
		Points.text = Score.ToString ();
	}

	public void Add1()
	{
        // Example: combo active at multiplier 5 with a heal flagged adds 5 points, raises the
        // multiplier to 6, then heals 1*6*6 = 36, since the heal reads the multiplier after
        // combo().
        if (!CM.bIsthereCombo)
        {
            pnts++;
        }
        else
        {
            pnts += (1 * CM.comboMultipler);
            CM.combo();

            if (CM.bHeal) 
            {
                Health.AddHealth(1 * CM.comboMultipler * CM.comboMultipler);
                CM.bHeal = false;
            }
        }
	}
	/// <summary>
	/// Add2 through Add50 repeat Add1 with their own base value; for example, Add2 at multiplier 5
	/// with a heal flagged gives 10 points, raises the multiplier to 6 and heals 2*6*6 = 72.
	/// </summary>
	public void Add2()
	{
        if (!CM.bIsthereCombo) 
        {
            pnts += 2;
        }
        else  
        {
            pnts += 2 * CM.comboMultipler;
            CM.combo();

            if (CM.bHeal)
            {
                Health.AddHealth((2 * CM.comboMultipler) * CM.comboMultipler);
                CM.bHeal = false;
            }
        }
	}
	public void Add3()
	{
        if (!CM.bIsthereCombo)
        {
            pnts += 3;
        }
        else
        {
            pnts += 3 * CM.comboMultipler;
            CM.combo();

            if (CM.bHeal)
            {
                Health.AddHealth((3 * CM.comboMultipler) * CM.comboMultipler);
                CM.bHeal = false;
            }
        }
	}
	public void Add4()
	{
        if (!CM.bIsthereCombo)
        {
            pnts += 4;
        }
        else
        {
            pnts += 4 * CM.comboMultipler;
            CM.combo();

            if (CM.bHeal)
            {
                Health.AddHealth((4 * CM.comboMultipler) * CM.comboMultipler);
                CM.bHeal = false;
            }
        }
	}
	public void Add5()
	{
        if (!CM.bIsthereCombo)
        {
            pnts += 5;
        }
        else
        {
            pnts += 5 * CM.comboMultipler;
            CM.combo();

            if (CM.bHeal)
            {
                Health.AddHealth((5 * CM.comboMultipler) * CM.comboMultipler);
                CM.bHeal = false;
            }
        }
	}

	public void Add50()
	{
        if (!CM.bIsthereCombo)
        {
            pnts += 50;
        }
        else
        {
            pnts += 50 * CM.comboMultipler;
            CM.combo();

            if (CM.bHeal)
            {
                Health.AddHealth((50 * CM.comboMultipler) * CM.comboMultipler);
                CM.bHeal = false;
            }
        }
	}
}
