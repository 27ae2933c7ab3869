/*
 * Tracks a combo multiplier that ScoreManager raises via combo() while a mouse button is held and
 * that returns to 1 once both buttons are released; each time it reaches the next multiple of five
 * it sets a heal flag for ScoreManager to consume.
 */
using UnityEngine;

public class ComboManager : MonoBehaviour 
{
    public GameObject HealIcon;
    public bool bIsMouseHeldDown;
    public bool bIsthereCombo;
    public bool bHeal;
    public int HightestCombo;
    public Pause Pause;
    public int comboMultipler;
    public int healFactor = 5;

	// Use this for initialization
	void Start () 
    {
        bIsthereCombo = false;
        comboMultipler = 1;
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (bHeal)
        {
            HealIcon.SetActive(true);
        }
        else { HealIcon.SetActive(false); }

        // Rises by one per frame toward the multiplier, so after a sudden jump this record lags
        // behind it.
        if (HightestCombo < comboMultipler)
        {
            HightestCombo++;
        }

        if (comboMultipler == 1)
        {
            healFactor = 5;
        }

        // Thresholds run 5, 10, 15 and so on; reaching one flags a heal and raises the threshold,
        // and a multiplier of 1 restores it to 5.
        if (comboMultipler >= healFactor)
        {
            bHeal = true;

            healFactor += 5;
        }

        if (Input.GetMouseButton(0) || Input.GetMouseButton(1))
        {
            bIsMouseHeldDown = true; 
        }
        else
        {
            bIsMouseHeldDown = false;
            bIsthereCombo = false;
            comboMultipler = 1;
        }
        if (Input.GetMouseButtonUp(0) || Input.GetMouseButtonUp(1))
        {
            bIsMouseHeldDown = false;
            bIsthereCombo = false;
            comboMultipler = 1;
        }
        if (bIsMouseHeldDown)
        {
            bIsthereCombo = true;
        }
    }

    public void combo()
    {
        comboMultipler++;
    }
}
