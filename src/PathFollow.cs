/*
 * Moves an object along a chain of node transforms taken from one of two lane parents, looping
 * back to the first node at the end. Awake reads the first lane's nodes, numbers the children of
 * both lane parents and switches this component off until OnBecameVisible turns it back on. Each
 * Update first handles a pending ChangePath request, then steps toward path[currentPoint]. A lane
 * change swaps the node array to the other lane but keeps the node index. It signals the turn with
 * indicator lamps that are either shown outright or blinked by repeating invokes, which
 * DisableIndicator ends 3.5 seconds later.
 */
using UnityEngine;

public class PathFollow : MonoBehaviour
{


    public Transform PathFolder;
    public Transform PathFolder2;
    public Transform RightIndicator;
    public Transform LeftIndicator;
    /// <summary>
    /// Records which lane parent the path array was last read from: 1 for PathFolder, 2 for
    /// PathFolder2. Each lane change flips it.
    /// </summary>
    private int checkingOnWhichPath = 1;
    /// <summary>
    /// Node list from GetComponentsInChildren, which puts the lane parent itself first. Index 0 is
    /// therefore the parent and the real nodes start at 1. The list also includes any deeper
    /// descendants.
    /// </summary>
    Transform[] path;
    public bool SlerpMovement;
    public bool LookAtMovement;

    public float speed = 5f;
    /// <summary>
    /// Distance in world units at which a node counts as reached; it is also the radius of the
    /// gizmo spheres.
    /// </summary>
    public float reachDist = 1f;
    /// <summary>
    /// Index into path of the node being driven to. It starts and wraps at 1 so the parent at index
    /// 0 is never a target.
    /// </summary>
    public int currentPoint = 1;
    /// <summary>
    /// Once1 is a single toggle shared by both blink methods, so a blink on one side starts from
    /// whatever phase the other side left.
    /// </summary>
    bool Once = true, Once1 = true;
    public bool ChangePath;
    int i;
    public Texture RoadTex;
    public Texture DefaultTex;
    /// <summary>
    /// These flags record which side was last set blinking, so DisableIndicator knows which
    /// repeating invoke to cancel and which lamp to reset.
    /// </summary>
    private bool LeftIndicatorBool;
    private bool RightIndicatorBool;
    public GameObject[] TyreAnimator;

    void Start()
    {
    }

    /// <summary>
    /// Runs before Start and takes the node list. It renames each direct child of both lane parents
    /// to its 1-based position ("1", "2", ...). It then disables this component so Update does not
    /// run until OnBecameVisible.
    /// </summary>
    void Awake()
    {
        if (PathFolder != null)
        {
            // loop through the path and get each child assign it to the path[] array.
            path = PathFolder.GetComponentsInChildren<Transform>();
        }

        i = 1;

        foreach (Transform E in PathFolder)
        {
            E.gameObject.name = i.ToString();
            i++;
        }

        i = 1;
        foreach (Transform T in PathFolder2)
        {
            T.gameObject.name = i.ToString();
            i++;
        }
        GetComponent<PathFollow>().enabled = false;

    }

    /// <summary>
    /// Runs two stages per frame: a one-shot lane swap while ChangePath is true, then the step
    /// toward the current node whenever PathFolder is set.
    /// </summary>
    void Update()
    {
        if (ChangePath == true)
        {
          

            // Leaving PathFolder for PathFolder2. The lamp side follows the name of the lane being
            // left: leaving "LeftLane" signals right and leaving "RightLane" signals left.
            if (checkingOnWhichPath == 1)
            {
                if (LeftIndicator != null && RightIndicator != null)
                {
                    // If the first child is named "Model", its lamps are simply switched on and
                    // off as objects. Any other first child gets the blinking texture swap
                    // instead.
                    if (PathFolder.gameObject.name == "LeftLane")
                    {
                        if (transform.GetChild(0).gameObject.name == "Model")
                        {
                            RightIndicator.transform.gameObject.SetActive(true);
                            LeftIndicator.transform.gameObject.SetActive(false);

                        }
                        else
                        {
                            // Cancelling the opposite side first keeps only one blink running. The
                            // opposite lamp is reset to DefaultTex in case it was left in its lit
                            // phase.
                            CancelInvoke("LeftIndicatorBlinking");
                            InvokeRepeating("RightIndicatorBlinking", 0.3f, 0.3f);
                            RightIndicatorBool = true;
                            LeftIndicatorBool = false;
                            LeftIndicator.transform.GetComponent<Renderer>().material.SetTexture("_MainTex", DefaultTex);
                        }
                    }
                    else if (PathFolder.gameObject.name == "RightLane")
                    {
                        if (transform.GetChild(0).gameObject.name == "Model")
                        {
                            LeftIndicator.transform.gameObject.SetActive(true);
                            RightIndicator.transform.gameObject.SetActive(false);

                        }
                        else
                        {
                            LeftIndicatorBool = true;
                            RightIndicatorBool = false;
                            CancelInvoke("RightIndicatorBlinking");
                            InvokeRepeating("LeftIndicatorBlinking", 0.3f, 0.3f);
                            RightIndicator.transform.GetComponent<Renderer>().material.SetTexture("_MainTex", DefaultTex);
                        }
                    }

                    // This is a separate chain from the LeftLane/RightLane one. A parent has only
                    // one name, so at most one of the four branches runs.
                    if (PathFolder.gameObject.name == "LeftLane2")
                    {
                        if (transform.GetChild(0).gameObject.name == "Model")
                        {
                            RightIndicator.transform.gameObject.SetActive(true);
                            LeftIndicator.transform.gameObject.SetActive(false);

                        }
                        else
                        {
                            RightIndicatorBool = true;
                            LeftIndicatorBool = false;
                            CancelInvoke("LeftIndicatorBlinking");
                            InvokeRepeating("RightIndicatorBlinking", 0.3f, 0.3f);
                            LeftIndicator.transform.GetComponent<Renderer>().material.SetTexture("_MainTex", DefaultTex);
                        }
                    }
                    else if (PathFolder.gameObject.name == "RightLane2")
                    {
                        if (transform.GetChild(0).gameObject.name == "Model")
                        {
                            LeftIndicator.transform.gameObject.SetActive(true);
                            RightIndicator.transform.gameObject.SetActive(false);

                        }
                        else
                        {
                            LeftIndicatorBool = true;
                            RightIndicatorBool = false;
                            CancelInvoke("RightIndicatorBlinking");
                            InvokeRepeating("LeftIndicatorBlinking", 0.3f, 0.3f);
                            RightIndicator.transform.GetComponent<Renderer>().material.SetTexture("_MainTex", DefaultTex);
                        }
                    }

                    // Schedules the end of signalling 3.5 seconds after the swap, whether or not
                    // any lane name matched.
                    Invoke("DisableIndicator", 3.5f);



                }
              
                // Swaps to the other folder's nodes but keeps currentPoint.
                path = PathFolder2.GetComponentsInChildren<Transform>();
              
                // Flipping the flag makes the next request swap back to PathFolder.
                checkingOnWhichPath = 2;
            }
            else
                if (checkingOnWhichPath == 2)
                {
                    // Mirrors the block above, with PathFolder2 as the lane being left and
                    // PathFolder's nodes read afterwards.
                    if (LeftIndicator != null && RightIndicator != null)
                    {
                        if (PathFolder2.gameObject.name == "LeftLane")
                        {
                            if (transform.GetChild(0).gameObject.name == "Model")
                            {
                                RightIndicator.transform.gameObject.SetActive(true);
                                LeftIndicator.transform.gameObject.SetActive(false);

                            }
                            else
                            {
                                RightIndicatorBool = true;
                                LeftIndicatorBool = false;
                                // CancelInvoke here names only the other method, so calling it
                                // after InvokeRepeating does not stop the blink just started.
                                InvokeRepeating("RightIndicatorBlinking", 0.3f, 0.3f);
                                CancelInvoke("LeftIndicatorBlinking");
                                LeftIndicator.transform.GetComponent<Renderer>().material.SetTexture("_MainTex", DefaultTex);
                            }
                        }
                        else
                            if (PathFolder2.gameObject.name == "RightLane")
                            {
                                if (transform.GetChild(0).gameObject.name == "Model")
                                {
                                    LeftIndicator.transform.gameObject.SetActive(true);
                                    RightIndicator.transform.gameObject.SetActive(false);

                                }
                                else
                                {
                                    LeftIndicatorBool = true;
                                    RightIndicatorBool = false;
                                    InvokeRepeating("LeftIndicatorBlinking", 0.3f, 0.3f);
                                    CancelInvoke("RightIndicatorBlinking");
                                    RightIndicator.transform.GetComponent<Renderer>().material.SetTexture("_MainTex", DefaultTex);
                                }
                            }

                        if (PathFolder2.gameObject.name == "LeftLane2")
                        {
                            if (transform.GetChild(0).gameObject.name == "Model")
                            {
                                RightIndicator.transform.gameObject.SetActive(true);
                                LeftIndicator.transform.gameObject.SetActive(false);

                            }
                            else
                            {
                                RightIndicatorBool = true;
                                LeftIndicatorBool = false;
                                CancelInvoke("LeftIndicatorBlinking");
                                InvokeRepeating("RightIndicatorBlinking", 0.3f, 0.3f);
                                LeftIndicator.transform.GetComponent<Renderer>().material.SetTexture("_MainTex", DefaultTex);
                            }
                        }
                        else if (PathFolder2.gameObject.name == "RightLane2")
                        {
                            if (transform.GetChild(0).gameObject.name == "Model")
                            {
                                LeftIndicator.transform.gameObject.SetActive(true);
                                RightIndicator.transform.gameObject.SetActive(false);

                            }
                            else
                            {
                                LeftIndicatorBool = true;
                                RightIndicatorBool = false;
                                CancelInvoke("RightIndicatorBlinking");
                                InvokeRepeating("LeftIndicatorBlinking", 0.3f, 0.3f);
                                RightIndicator.transform.GetComponent<Renderer>().material.SetTexture("_MainTex", DefaultTex);
                            }
                        }

                        Invoke("DisableIndicator", 3.5f);
                    }
                  
                    path = PathFolder.GetComponentsInChildren<Transform>();

                    // Resetting to 1 makes the next request read PathFolder2 again.
                    checkingOnWhichPath = 1;
                }

            // The new lane may have fewer nodes, and stepping on may pass its last node; either
            // way the car starts from node 1 again, as at the end of a path.
            if (currentPoint >= path.Length)
                currentPoint = 1;
            // we follow node by node, we get the distance between
            // the enemy and the node
            float distance = Vector3.Distance(path[currentPoint].transform.position, transform.position);
            // A node more than 5 units from the object after the swap is passed over for the next
            // one, e.g. index 3 becomes 4. The wrap below then keeps the index inside the new
            // array.
            if (distance > 5f)
            {
                currentPoint++;
            }
            if (currentPoint >= path.Length)
                currentPoint = 1;
            // Clearing the flag here means each request causes exactly one swap.
            ChangePath = false;

        }

        // The distance is measured before this frame's move, so a node is counted as reached on
        // the frame after the object first comes within reachDist. MoveTowards never overshoots;
        // it covers at most speed * deltaTime, e.g. 5 * 0.02 = 0.1 units.
        if (PathFolder != null)
        {
            // we follow node by node, we get the distance between
            // the enemy and the node
            float distance = Vector3.Distance(path[currentPoint].transform.position, transform.position);
            // we start moving to that node using Lerp/Slerp

            transform.position = Vector3.MoveTowards(transform.position, path[currentPoint].transform.position, Time.deltaTime * speed);

            // LookAtMovement snaps the object to face the node. Otherwise Slerp closes a fraction
            // speed * deltaTime of the remaining turn each frame, e.g. 5 * 0.02 = 0.1, a tenth of
            // the gap.
            if (LookAtMovement == true)
                transform.LookAt(path[currentPoint].transform.position);
            else
            {
                // rotation
                Vector3 lookDir = path[currentPoint].transform.position - transform.position;
                Quaternion newRot = Quaternion.LookRotation(lookDir);
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, newRot, speed * Time.deltaTime);

            }
            {
                // Picks the run clip from the object's tag. An object with an Animator but another
                // tag is left as it is.
                if (GetComponentInChildren<Animator>() != null)
                {
                    if (gameObject.tag == "ArcherMen")
                    {
                        GetComponentInChildren<Animator>().Play("Run_OneHanded");
                    }
                    else
                        if (gameObject.tag == "SwordMen")
                        {
                            GetComponentInChildren<Animator>().Play("Run_Shield");
                        }
                        else
                            if (gameObject.tag == "HorseMen")
                            {
                                GetComponentInChildren<Animator>().Play("Horse_Run");
                            }
                }
            }
            // Distance between the enemy and the node is less than reachDist, means that our enemy
            // reached the destenation node so now our new destination is the second node and so on..
            if (distance <= reachDist)
                currentPoint++;
            // if we reach the end of our path, start from node 1 all over again.
            if (currentPoint >= path.Length)
                currentPoint = 1;
        }
    }


    #region DRAW THE PATH LINE IN UNITY EDITOR WINDOW.
    /// <summary>
    /// Draws a sphere of radius reachDist at each node from index 1, skipping the lane parent.
    /// Nothing is drawn until Awake has filled path, and after a lane change the spheres show the
    /// lane now being followed.
    /// </summary>
    void OnDrawGizmos()
    {
        if (Once && path != null)
        {
            for (int i = 1; i < path.Length; i++)
            {
                if (path[i] != null)
                {
                    Gizmos.DrawSphere(path[i].position, reachDist);
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// Ends the signal started in Update. On "Model" objects an active left lamp is hidden. For
    /// each side flagged, blinking is cancelled and the lamp reset to DefaultTex. The right lamp is
    /// hidden on "Model" objects only when RightIndicatorBool is false.
    /// </summary>
    void DisableIndicator()
    {
        if (LeftIndicator.gameObject.activeInHierarchy)
        {
            if (transform.GetChild(0).gameObject.name == "Model")
            {
                LeftIndicator.transform.gameObject.SetActive(false);
            }
        }
        if (LeftIndicatorBool == true)
        {
            CancelInvoke("LeftIndicatorBlinking");
            LeftIndicator.transform.GetComponent<Renderer>().material.SetTexture("_MainTex", DefaultTex);
        }
        if (RightIndicatorBool == true)
        {
            CancelInvoke("RightIndicatorBlinking");
            RightIndicator.transform.GetComponent<Renderer>().material.SetTexture("_MainTex", DefaultTex);
        }
        else if (RightIndicator.gameObject.activeInHierarchy)
        {
            if (transform.GetChild(0).gameObject.name == "Model")
            {
                RightIndicator.transform.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Called every 0.3 s while the left lamp blinks. Each call swaps the lamp texture between
    /// RoadTex and DefaultTex, so one full on-off cycle takes 0.6 s.
    /// </summary>
    void LeftIndicatorBlinking()
    {
        if (Once1 == true)
        {
            LeftIndicator.transform.GetComponent<Renderer>().material.SetTexture("_MainTex", RoadTex);
            Once1 = false;
        }
        else
        {
            LeftIndicator.transform.GetComponent<Renderer>().material.SetTexture("_MainTex", DefaultTex);
            Once1 = true;
        }
       
    }

    /// <summary>
    /// Same toggle for the right lamp, sharing Once1 with the left one.
    /// </summary>
    void RightIndicatorBlinking()
    {
        if (Once1 == true)
        {
            RightIndicator.transform.GetComponent<Renderer>().material.SetTexture("_MainTex", RoadTex);
            Once1 = false;
        }
        else
        {
            RightIndicator.transform.GetComponent<Renderer>().material.SetTexture("_MainTex", DefaultTex);
            Once1 = true;
        }

    }

    /// <summary>
    /// Switches off the Animator on every tyre object. Each TyreAnimator entry must carry an
    /// Animator component.
    /// </summary>
    public void TyreAnimatorFunc()
    {
        for (int i = 0; i < TyreAnimator.Length; i++)
        {
            TyreAnimator[i].gameObject.GetComponent<Animator>().enabled = false;
        }
    }

    /// <summary>
    /// Unity calls this when a renderer on this object becomes visible to a camera. It restarts the
    /// movement that Awake switched off and shows the first child.
    /// </summary>
    void OnBecameVisible()
    {
        GetComponent<PathFollow>().enabled = true;
        transform.GetChild(0).gameObject.SetActive(true);

    }



    /// <summary>
    /// Touching a Player-tagged collider disables this component, halting both movement and lane
    /// swaps.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {

            print("WTF");
            GetComponent<PathFollow>().enabled = false;
        }


    }
}
