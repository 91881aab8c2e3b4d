/*
 * When an object named exactly "Buggy" collides with this finish line, the car is replaced by a
 * particle burst and nine spawned part prefabs, and GameOver.OnPause is called three seconds
 * after. Start only looks up the Player-tagged object once, and the collision handler and its
 * coroutine share nothing but inspector references.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GroundFinishLine9 : MonoBehaviour
{
    private RCCCarCameraConfig cameraConfig;

    public GameOver go;

    /// <summary>
    /// Each of these nine prefabs is cloned once per crash, at the car's position and with this
    /// finish line's rotation.
    /// </summary>
    public GameObject RearLeftHolder;
    public GameObject RearLeftRot;
    public GameObject RearRightHolder;
    public GameObject RearRightRot;
    public GameObject CarBody;
    public GameObject LB_Wheel;
    public GameObject LF_Wheel;
    public GameObject RB_Wheel;
    public GameObject RF_Wheel;

    public ParticleSystem particlePrefab;
    /// <summary>
    /// Keeps only the most recent particle instance.
    /// </summary>
    ParticleSystem tempParticle;


    // Use this for initialization
    void Start()
    {
        GameObject player = GameObject.FindWithTag("Player");
        if (player != null)
        {
            cameraConfig = player.GetComponent<RCCCarCameraConfig>();
            Debug.Log("working here");
        }
        // Only logs; cameraConfig stays null.
        if (player == null)
        {
            Debug.Log("Cannot find 'RCCCarControllerV2' script");
        }
    }

    //when car enters Finishline
    void OnCollisionEnter(Collision col)
    {
        Debug.Log("working here too");

        // Checks the name, not the tag; every other collision ends after the log.
        if (col.gameObject.name == "Buggy")
        {
            Debug.Log(go);
            // Runs on this component, so the countdown continues once the car is destroyed below.
            StartCoroutine(GOLoad());

            //VfX
            tempParticle = Instantiate(particlePrefab, col.gameObject.transform.position, Quaternion.identity);
            tempParticle.Play();

            //the destruction libraries
            Instantiate(RearLeftHolder, col.gameObject.transform.position, transform.rotation);
            Instantiate(RearLeftRot, col.gameObject.transform.position, transform.rotation);
            Instantiate(RearRightHolder, col.gameObject.transform.position, transform.rotation);
            Instantiate(RearRightRot, col.gameObject.transform.position, transform.rotation);
            Instantiate(CarBody, col.gameObject.transform.position, transform.rotation);
            Instantiate(LB_Wheel, col.gameObject.transform.position, transform.rotation);
            Instantiate(LF_Wheel, col.gameObject.transform.position, transform.rotation);
            Instantiate(RB_Wheel, col.gameObject.transform.position, transform.rotation);
            Instantiate(RF_Wheel, col.gameObject.transform.position, transform.rotation);

            // Last step, after each spawn above has used the car's position.
            Destroy(col.gameObject);
        }

    }

    IEnumerator GOLoad()
    {
        Debug.Log("RewardLoad");
        // Scaled time: three seconds at timeScale 1.
        yield return new WaitForSeconds(3f);

        go.OnPause();
        yield return null;
    }
}
