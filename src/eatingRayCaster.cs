/*
 * Casts a ray forward from RayCastPoint each frame. When the ray hits something tagged "died", or
 * when the static isEating flag is set, it shows the eat slider and waits for ButtonLongPress to
 * report a long enough press before removing the hit object.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;

public class eatingRayCaster : MonoBehaviour {
    
    public Transform RayCastPoint;
    RaycastHit hit;
    public LayerMask layermsk;
    public float lookDistance = 12f;
    public GameObject eat_slidr;

    public static bool isEating;

	// Use this for initialization
	void Start () {
       
	}
	
	// Update is called once per frame
	void Update () {

        // Only colliders on layermsk within lookDistance count; when the ray hits nothing, the
        // slider keeps its last state.
        if (Physics.Raycast(RayCastPoint.transform.position, RayCastPoint.transform.forward, out hit, lookDistance, layermsk))
        {
            print("ray");
            Debug.DrawRay(RayCastPoint.transform.position,
                RayCastPoint.transform.forward * hit.distance, Color.green);

            if (isEating || hit.collider.gameObject.tag == "died")
            {
                print("In eating");
                eat_slidr.SetActive(true);

                if (ButtonLongPress.newtimePressStarted >= 1)
                {
                    eat_slidr.SetActive(false);
                    // The hit object loses its box collider and falls under gravity before Destroy
                    // removes it one second later; the press counter is zeroed, so the next object
                    // needs a fresh press.
                    hit.collider.gameObject.GetComponent<Emerald_Animal_AI>().isChickenDied = false;
                    hit.collider.gameObject.GetComponent<BoxCollider>().enabled = false;
                    hit.collider.gameObject.GetComponent<Rigidbody>().isKinematic = false;
                    hit.collider.gameObject.GetComponent<Rigidbody>().useGravity = true;
                    isEating = false;
                    Destroy(hit.collider.gameObject, 1);
                    ButtonLongPress.newtimePressStarted = 0;
                }
             
            }
            else
            {
                eat_slidr.SetActive(false);
            }


        }

       

    }



}
