/*
 * Turns mouse input into hits: each frame it casts a ray from the cursor up to Distance units and
 * acts on the tag of the collider it strikes. A new press of Fire1 or the right button pops
 * clickers, with effects, a sound and one point, or mashes mashers; a held button while TrailLine
 * reports a press slashes or spins the target under the cursor every frame.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour 
{
    public GameObject Halo;
    public GameObject Shockwave;
    public GameObject Point;
    public TrailLine TLine;

    //Score Manager
    ScoreManager SM;

    //Sound Manager
    SoundManager SoundM;
    private float Distance = 200f;

	void Start () 
	{
        // Found by object name and by tag; if either object is missing, this line throws.
        SM = GameObject.Find("Score Manager").GetComponent<ScoreManager>();
        SoundM = GameObject.FindWithTag("Sound").GetComponent<SoundManager>();
	}

	// Update is called once per frame
	void Update () 
	{
        Ray r = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        
        if (Input.GetButtonDown("Fire1") || Input.GetMouseButtonDown(1))
        {
            if (Physics.Raycast(r, out hit, Distance))
            {
                if (hit.collider.gameObject.CompareTag("Clicker"))
                {

                    // The halo sits 0.4 units above the clicker with z forced to 0; the point and
                    // shockwave spawn at its exact position before it is destroyed.
                    Instantiate(Halo, new Vector3(hit.collider.gameObject.transform.position.x, hit.collider.gameObject.transform.position.y + 0.4f, 0), Quaternion.identity);
                    Instantiate(Point, hit.collider.gameObject.transform.position, Quaternion.identity);
                    Instantiate(Shockwave, hit.collider.gameObject.transform.position, Quaternion.identity);

                    Destroy(hit.collider.gameObject);

                    //Play Sound
                    SoundM.ClickerPlay();

                    //ADD 1 Point
                    SM.Add1();
                }
                else if (hit.collider.gameObject.CompareTag("Masher"))
                {
                    hit.collider.gameObject.GetComponent<Masher>().Mash();
                }

                else if (hit.collider.gameObject.CompareTag("Mega Masher"))
                {
                    hit.collider.gameObject.GetComponent<Mega_Masher>().Mash();
                }
            }
            
        }
        // && binds tighter than ||, so this reads as (left held and trail pressed) or (right held
        // and trail pressed); unlike the press branch above, it fires every frame the button stays
        // down.
        if (Input.GetMouseButton(0) && TLine.bIsMousePressed || Input.GetMouseButton(1) && TLine.bIsMousePressed)
        {
            if (Physics.Raycast(r, out hit, Distance))
            {
                if (hit.collider.gameObject.CompareTag("Slasher"))
                {
                    // The hit collider may sit on a child object, so the script is looked up on
                    // its parents.
                    hit.collider.gameObject.GetComponentInParent<Slasher>().slash();
                }
                else if (hit.collider.gameObject.CompareTag("Slasher Lv2"))
                {
                    hit.collider.gameObject.GetComponentInParent<SlasherLv2>().slash();
                }
                else if (hit.collider.gameObject.CompareTag("Slasher Lv3"))
                {
                    hit.collider.gameObject.GetComponentInParent<SlasherLv3>().slash();
                }
                else if (hit.collider.gameObject.CompareTag("Slasher Lv4"))
                {
                    hit.collider.gameObject.GetComponentInParent<SlasherLv4>().slash();
                }

                else if (hit.collider.gameObject.CompareTag("Spinner"))
                {
                    hit.collider.gameObject.GetComponentInParent<Spinner>().Spin();
                }
                else if (hit.collider.gameObject.CompareTag("Mini Spinner"))
                {
                    hit.collider.gameObject.GetComponentInParent<Mini_Spinner>().Spin();
                }
            }
        }
	}
}
