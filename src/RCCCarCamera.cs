/*
 * Follows a selected car with a chase camera. Start picks the target from ten assigned transforms,
 * using a PlayerPrefs flag and SelectCar.SelectChingchiValue. It then caches the target's
 * Rigidbody and this Camera, and passes the target to an RCCCamManager on the same object if there
 * is one. Update eases a tilt angle from the car's sideways velocity and widens the field of view
 * with speed. LateUpdate, which runs after the car has moved, places the camera behind and above
 * the car and uses that tilt as roll. While Traffic.HighSpeedCrash is set, the camera stops
 * following the car's heading.
 */
using UnityEngine;

public class RCCCarCamera : MonoBehaviour
{
    [Header("Main")]
    public Transform playerCar;
    public Transform Car1;
    public Transform Car2;
    public Transform Car3;
    public Transform Car4;
    public Transform Car5;
    public Transform Car6;
    public Transform Car7;
    public Transform Car8;
    public Transform Car9;
    public Transform Car10;

    [Range(0f, 10f)]
    public float distance = 6f;
    [Range(0f, 10f)]
    public float height = 2f;
    [Range(0f, 10f)]
    public float heightOffset = 0.75f;
    [Range(0f, 10f)]
    public float heightDamping = 2f;
    [Range(0f, 10f)]
    public float rotationDamping = 3f;

    public bool useSmoothRotation = true;

    [Range(40f, 90f)]
    public float minimumFOV = 50f;
    [Range(40f, 90f)]
    public float maximumFOV = 70f;
    [Range(0f, 20f)]
    public float maximumTilt = 15f;

    private Rigidbody playerRigid;
    private Camera cam;
    private float tiltAngle;


    void Start()
    {

        // Changes for player's choice according to Car Selection
        if (PlayerPrefs.GetInt("Car1") != 0 && SelectCar.SelectChingchiValue == 1)
        {
            playerCar = Car1;
        }
        else if (PlayerPrefs.GetInt("Car2") != 0 && SelectCar.SelectChingchiValue == 2)
        {
            playerCar = Car2;
        }
        else if (PlayerPrefs.GetInt("Car3") != 0 && SelectCar.SelectChingchiValue == 3)
        {
            playerCar = Car3;
        }
        else if (PlayerPrefs.GetInt("Car4") != 0 && SelectCar.SelectChingchiValue == 4)
        {
            playerCar = Car4;
        }
        else if (PlayerPrefs.GetInt("Car5") != 0 && SelectCar.SelectChingchiValue == 5)
        {
            playerCar = Car5;
        }
        else if (PlayerPrefs.GetInt("Car6") != 0 && SelectCar.SelectChingchiValue == 6)
        {
            playerCar = Car6;
        }
        else if (PlayerPrefs.GetInt("Car7") != 0 && SelectCar.SelectChingchiValue == 7)
        {
            playerCar = Car7;
        }
        else if (PlayerPrefs.GetInt("Car8") != 0 && SelectCar.SelectChingchiValue == 8)
        {
            playerCar = Car8;
        }
        else if (PlayerPrefs.GetInt("Car9") != 0 && SelectCar.SelectChingchiValue == 9)
        {
            playerCar = Car9;
        }
        else if (PlayerPrefs.GetInt("Car10") != 0 && SelectCar.SelectChingchiValue == 10)
        {
            playerCar = Car10;
        }
        // If no branch matched, playerCar keeps its inspector value; if that is also empty, Update
        // and LateUpdate return at once every frame.
        if (playerCar)
        {
            playerRigid = playerCar.GetComponent<Rigidbody>();
            cam = GetComponent<Camera>();

            if (GetComponent<RCCCamManager>())
                GetComponent<RCCCamManager>().target = playerCar;
        }
        
    }

    void Update()
    {

        if (!playerCar)
            return;

        // The Rigidbody is looked up again whenever the target's component differs from the cached
        // one.
        if (playerRigid != playerCar.GetComponent<Rigidbody>())
            playerRigid = playerCar.GetComponent<Rigidbody>();

        // Sideways velocity is negated, clamped to ±35 and eased in at twice deltaTime per frame;
        // LateUpdate then limits the resulting roll to ±10 degrees.
        tiltAngle = Mathf.Lerp(tiltAngle, Mathf.Clamp(-(playerCar.InverseTransformDirection(playerRigid.velocity).x), -35f, 35f), Time.deltaTime * 2f);

        if (!cam)
            cam = GetComponent<Camera>();

        // Lerp clamps its factor to 0..1, so with the 50/70 defaults a speed of 25 m/s gives
        // 75/150 = 0.5 and a 60 degree view, and 50 m/s or more stays at 70.
        cam.fieldOfView = Mathf.Lerp(minimumFOV, maximumFOV, (playerRigid.velocity.magnitude * 3f) / 150);

    }

    void LateUpdate()
    {

        if (!playerCar || !playerRigid)
            return;

        // Forward speed along the car's own z axis, scaled by 3; this scaled value drives the
        // reverse check below.
        float currentSpeed = playerRigid.transform.InverseTransformDirection(playerRigid.velocity).z * 3.0f;

        // Calculate the current rotation angles
        var wantedRotationAngle = playerCar.eulerAngles.y;
        var wantedHeight = playerCar.position.y + height;
        var currentRotationAngle = transform.eulerAngles.y;
        var currentHeight = transform.position.y;

        if (useSmoothRotation)
        {

            // This overwrites the inspector value every frame: damping is 0 at rest and reaches 3
            // at about 13.3 m/s (13.3 * 3 / 40 ≈ 1).
            rotationDamping = Mathf.Lerp(0f, 3f, (playerRigid.velocity.magnitude * 3f) / 40f);

        }

        // Reversing faster than about 3.33 m/s (scaled below -10) swings the camera round to face
        // the car's front.
        if (currentSpeed < -10f)
        {

            wantedRotationAngle = playerCar.eulerAngles.y + 180f;

        }

        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

        // Damp the height
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight + Mathf.Lerp(-1f, 0f, (playerRigid.velocity.magnitude * 3f) / 20f), heightDamping * Time.deltaTime);

        // Convert the angle into a rotation
        Quaternion currentRotation;

        // During a crash the identity rotation puts the camera straight along world -Z from the
        // car, and the view is locked to zero angles below.
        if (!Traffic.HighSpeedCrash)
            currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        else
            currentRotation = Quaternion.identity;

        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position = playerCar.position;
        // Steps back distance metres along the damped heading; the vertical position is then
        // replaced by the damped height.
        transform.position -= currentRotation * Vector3.forward * distance;

        // Set the height of the camera
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);

        // Always look at the target
        if (!Traffic.HighSpeedCrash)
        {
            transform.LookAt(new Vector3(playerCar.position.x, playerCar.position.y + heightOffset, playerCar.position.z));
            transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Mathf.Clamp(tiltAngle, -10f, 10f));
        }
        else
            transform.eulerAngles = Vector3.zero;


    }

}
