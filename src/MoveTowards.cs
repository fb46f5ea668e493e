/*
 * Moves an enemy along the child waypoints of MovingPath, then toward its EnemyAI target civilian,
 * and stops to attack on arrival. Update does nothing until GameState starts the mission. It stops
 * the enemy once the target civilian is dead and freezes it while the player's slow-motion bullet
 * is active. Target switching happens when the distance falls within targetSwitchDistance, and the
 * body turns toward the current target only around the y axis. The canMove and isMoving flags are
 * shared by both CanMove overloads, and animation follows them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MoveTowards : MonoBehaviour
{
    private Transform target;
    private Transform[] targertArray;
    public Transform MovingPath;

    public int pointCount;
    public float distance;

    public float moveSpeed = 5;
    public float damping = 6;
    public float gravity = 6f;
    public float targetSwitchDistance = 1;

    //movement

    public bool canMove;
    public bool isMoving;
    public bool isReached;
    public bool caughtCivilian;

    public float moveDelay;

    Animator animator;
    EnemyAI enemyAI;

    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
        pointCount = 0;
        // Waypoints are the direct children of MovingPath, in hierarchy order.
        if (MovingPath)
        {
            targertArray = new Transform[MovingPath.transform.childCount];
            for (int i = 0; i < targertArray.Length; i++)
            {
                targertArray[i] = MovingPath.transform.GetChild(i);
            }
        }


        enemyAI = GetComponent<EnemyAI>();
        // When isReached is preset, the waypoints are skipped and the enemy heads straight for the
        // civilian. Otherwise a MovingPath with at least one child is required.
        if (isReached)
        {
            target = enemyAI.targetCivilian.transform;
        }
        else
        {
            target = targertArray[0];
        }

    }


    // Update is called once per frame
    void Update()
    {
        if (!GameState.Instance.isMissionStart)
        {
            return;
        }

        //if target is dead then stop
        if(canMove && enemyAI.civilianHealthManager.playerDead)
        {
            // The immediate overload stops the enemy this frame, with no coroutine delay.
            CanMove(false);
            Debug.Log("Stopped" + transform.name);
            return;
        }

        //stop Moving for trigger the player
        if (FPSPlayer.instance.isSlowMotionBullet)
        {
            return;
        }


        // This runs only when canMove is already true. isMoving is set at once so that a single
        // delayed start coroutine runs.
        if (!isMoving && canMove)
        {
            isMoving = true;
            StartMoving();
        }


        //for checking distance
        distance = Vector3.Distance(transform.position, target.position);


        //for setting target
        if (distance <= targetSwitchDistance)
        {
            // Example: with 3 waypoints, reaching index 2 makes pointCount + 1 == 3, so the target
            // becomes the civilian and the switch distance shrinks to 0.5.
            if (!isReached)
            {
                //for setting target to civilian
                if (pointCount + 1 == targertArray.Length)
                {
                    if (!isReached)
                    {
                        Debug.Log("Reached");
                        isReached = true;
                        if (enemyAI.targetCivilian)
                        {
                            target = enemyAI.targetCivilian.transform;
                            targetSwitchDistance = 0.5f;
                        }
                        else //if no civilians to kill
                        {
                            // With no civilian to chase, the enemy stops at the last waypoint.
                            StartCoroutine(CanMove(0, false));
                        }

                    }
                }
                else// for setting target to another way point
                {
                    pointCount++;
                    target = targertArray[pointCount];
                }
            }
            else if(!caughtCivilian && enemyAI.targetCivilian)
            {
                // The caughtCivilian latch starts the attack once, even though the enemy stays
                // within range on later frames.
                caughtCivilian = true;
                StartCoroutine(CanMove(0, false));
                enemyAI.Attack();
                
               
            }
        }

       

        // for rotating the enemy with smooth damping
        if (canMove)
        {
            Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
            // Turns smoothly toward the target; a higher damping turns faster.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);

            //for stop rotating on y axis
            Vector3 lookAt = new Vector3(transform.position.x + transform.forward.x, transform.position.y, transform.position.z + transform.forward.z);
            // Looks at a point level with the enemy, which removes any pitch so that only the y
            // rotation remains.
            transform.LookAt(lookAt);
        }
    }

    public void StartMoving()
    {
        StartCoroutine(CanMove(moveDelay, true));
    }
    /// <summary>
    /// Delayed version used for starting and stopping. Both overloads pick the run animation at
    /// moveSpeed 1.5 or more (the default 5 runs) and the walk animation otherwise.
    /// </summary>
    IEnumerator CanMove(float timeDelay, bool value)
    {
        yield return new WaitForSeconds(timeDelay);
        canMove = value;
        isMoving = value;
        animator.SetFloat("speed", moveSpeed);
        if (moveSpeed >= 1.5f)
        {
            Debug.Log("Running");

            animator.SetBool("run", value);
        }
        else
        {
            animator.SetBool("walk", value);
        }
    }


    // not coroutine
    public void CanMove(bool value)
    {
        canMove = value;
        isMoving = value;
        animator.SetFloat("speed", moveSpeed);
        if (moveSpeed >= 1.5f)
        {
            Debug.Log("Running");

            animator.SetBool("run", value);
        }
        else
        {
            Debug.Log("walking");
            animator.SetBool("walk", value);
        }
        Debug.Log("can Move called");
    }
}
