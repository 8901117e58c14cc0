/*
 * Opens the gate when the Player is within 2 units while playing its "Attack" or "Attack Paw"
 * clip. The closed gate and both dummy panthers are swapped for their active counterparts, and
 * this object is untagged.
 */
using UnityEngine;

public class gatescrip : MonoBehaviour {
    public GameObject male_panther_dummy,male_panther_origanl;
    public GameObject male_panther_dummy2_black, male_panther_origanl_black;

    public GameObject Player;

    public GameObject gateOrignal;
	public GameObject NewOrignal;


// Use this for initialization
void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {



		// The & operator evaluates every operand, but the result matches &&; both sides require
		// the 2-unit distance.
		if ((Vector3.Distance(gameObject.transform.position, Player.transform.position) <= 2 &
		    Player.GetComponent<Animation> ().IsPlaying ("Attack")) ||
		    (Player.GetComponent<Animation> ().IsPlaying ("Attack Paw") &
		    Vector3.Distance(gameObject.transform.position, Player.transform.position) <= 2))


        {
            print("in a gate");

            gateOrignal.SetActive(false);
            NewOrignal.SetActive(true);

            male_panther_dummy.SetActive(false);
            male_panther_origanl.SetActive(true);
            male_panther_dummy2_black.SetActive(false);
            male_panther_origanl_black.SetActive(true);


			   gameObject.GetComponent<Collider>().gameObject.tag = "Untagged";




		

		}

	}
}
