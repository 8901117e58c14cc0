/*
 * Drives a companion character that either trails the player or fights the enemy reported by
 * EnemyTrig, moving with a NavMeshAgent and showing state through legacy Animation clips. Each
 * frame Update first watches for the start of the companion's attack clip to time when damage may
 * land. It then branches on the static EnemyTrig.isPlayer_trig flag: when set, the companion
 * chases and strikes enmtrg.GetPos(); when clear, it walks to an offset point beside the player.
 * In both branches controll._running picks an agent speed of 7 or 4. Start clears the static flags
 * shared with EnemyTrig and triggeredplayer, so a scene begins in follow mode.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using System.Collections.Generic;
using System.Collections;
using UnityEngine.AI;
using UnityStandardAssets.Characters.ThirdPerson;

public class FollowLead : MonoBehaviour {
    
    /// <summary>
    /// Offsets from the player to the follow point: x is added and z is subtracted, so a player at
    /// (10,0,10) with offsets 2 and 3 gives a destination of (12,0,7).
    /// </summary>
    public int followingpos_x;
    public int followingpos_z;

    public bool child_attack;

    /// <summary>
    /// Distance to the player itself, not to the follow point, at or under which the companion
    /// stops and idles.
    /// </summary>
    public int child_idle_distnce;
    public int  leadingP_atttack = 30;
    /// <summary>
    /// Range to the enemy at or under which the companion halts and plays its attack clip.
    /// </summary>
    public int child_Attacking_distnce;
    public int lookDistance = 10;

	private GameObject empty_pos;
	private string empty_Sti;

    public List<AnimationClip> attackingAnim = new List<AnimationClip>();

    public EnemyTrig enmtrg;
    public Transform RayCastPoint;
    public CharacterControls controll;
    public GameObject leadingplayer;

	public Transform lookpos;

	public AnimationClip attack;
	public AnimationClip walk;
	public AnimationClip run;
	public AnimationClip idle;



    RaycastHit hit;
    public LayerMask layermsk;


	public Animation anim;
    public Transform player;
	public Transform destination;
    private bool beingHandled;



    public UnityEngine.AI.NavMeshAgent agent;
    private bool isattacked;

	private float x,y;
	string name;
    // Use this for initialization
	void Start () {


		EnemyTrig.isPlayer_trig = false;
		child_attack = false;
		// Halves the playback speed of the attack clip on the anim component, so each attack cycle
		// takes twice as long.
		anim [attack.name].speed = 0.5f;
	

		triggeredplayer.isHitting  = false;

	}

	IEnumerator delayed()
	{
		
		isattacked = true;
		yield return new WaitForSeconds(0.1f);
		isattacked = false;


	}

	IEnumerator delayAginAtackimg()
	{
		child_attack = false;
		yield return new WaitForSeconds(1f);
		child_attack = true;

	}

	// Update is called once per frame
    void Update () 

    {
		// The coroutine starts once as the attack clip begins, so child_attack turns true one
		// second into each attack.
		bool attacking = leadingplayer.GetComponent<Animation> ().IsPlaying (attack.name);
		if (attacking && !beingHandled) 
		{ 

			 
					StartCoroutine(delayAginAtackimg());

		}
		// Storing this frame's state makes the check above fire only on a false-to-true change;
		// without it the coroutine would be restarted on every frame while the clip plays.
		beingHandled = attacking;


       if(EnemyTrig.isPlayer_trig)
        {

            // A target tagged "died" skips this whole block, so for that frame the agent keeps its
            // last destination and animation.
            if(enmtrg.GetPos().tag != "died")
            {

                leadingplayer.transform.LookAt(enmtrg.GetPos().position);

                if (controll._running)
                {
                    agent.speed = 7;
                    if (Vector3.Distance(leadingplayer.transform.position,enmtrg.GetPos().position) <= child_Attacking_distnce)
                    {
                        agent.Stop();
                        // Damage(9) is applied on every frame in range while child_attack is true,
                        // so total damage depends on frame rate and on how long the flag stays
                        // set.
                        if (child_attack)
                        {
                            enmtrg.GetPos().gameObject.GetComponent<Emerald_Animal_AI>().Damage(9);
                        }
                        leadingplayer.GetComponent<Animation>().CrossFade(attack.name);
                    }
                    else
                    {
						
                        agent.Resume();
                        leadingplayer.GetComponent<Animation>().CrossFade(run.name);
                        // While running, the chase point sits one unit along x from the target
                        // instead of on it.
                        agent.SetDestination(new Vector3(enmtrg.GetPos().position.x + 1, 
							enmtrg.GetPos().position.y, enmtrg.GetPos().position.z));
                    }

                }
                else
                {
                    agent.speed = 4;
                    if(Vector3.Distance(leadingplayer.transform.position,enmtrg.GetPos().position) <= child_Attacking_distnce)
                    {
                        agent.Stop();
                        if (child_attack)
                        {
                            enmtrg.GetPos().gameObject.GetComponent<Emerald_Animal_AI>().Damage(9);
                        }
                        leadingplayer.GetComponent<Animation>().CrossFade(attack.name);
                    }
                    else
                    {
						
                        agent.Resume();

                        leadingplayer.GetComponent<Animation>().CrossFade(run.name);
                        agent.SetDestination(enmtrg.GetPos().position);
                    }

                }
            }





        }
        
        else
        {


            // The companion faces the player even while it walks toward the offset point.
            leadingplayer.transform.LookAt(player.position);
            agent.SetDestination(new Vector3(player.position.x + followingpos_x, player.position.y,
				player.position.z - followingpos_z));

            if (controll._running)
            {

                agent.speed = 7;

                // Within child_idle_distnce the agent halts and idle replaces both locomotion
                // clips; otherwise it resumes and run plays with walk stopped.
                if(Vector3.Distance(leadingplayer.transform.position,player.transform.position) <= child_idle_distnce)
                {
                    agent.Stop();
                    leadingplayer.GetComponent<Animation>().Stop(walk.name);
                    leadingplayer.GetComponent<Animation>().Stop(run.name);
                    leadingplayer.GetComponent<Animation>().Play(idle.name);
                }else
                {
                    agent.Resume();
                    leadingplayer.GetComponent<Animation>().Stop(walk.name);
                    leadingplayer.GetComponent<Animation>().Play(run.name);
                }
				
            }
            else
            {
				agent.SetDestination(new Vector3(player.position.x + followingpos_x, player.position.y,
					player.position.z - followingpos_z));
                agent.speed = 4;
                if(Vector3.Distance(leadingplayer.transform.position,player.transform.position) <= child_idle_distnce)
                {
                    agent.Stop();
                    leadingplayer.GetComponent<Animation>().Stop(walk.name);
                    leadingplayer.GetComponent<Animation>().Stop(run.name);
                    leadingplayer.GetComponent<Animation>().Play(idle.name);
                }else
                {
                    agent.Resume();
                    // Walking mode mirrors the running case but plays walk and stops run.
                    leadingplayer.GetComponent<Animation>().Play(walk.name);
                    leadingplayer.GetComponent<Animation>().Stop(run.name);
                }
				
            }



        }

    

        
    }
}
