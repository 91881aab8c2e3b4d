/*
 * Turns a collision with the object named "Buggy" into a crash: a particle burst and nine part
 * prefabs spawn where it was and the buggy is destroyed. Three seconds later GameOver.OnPause
 * opens the game-over panel and sets Time.timeScale to 0. Start caches the RCCCarCameraConfig of
 * the Player-tagged object once. The coroutine lives on this component, so destroying the buggy
 * does not cancel it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GroundFinishLine11 : MonoBehaviour
{
    RCCCarCameraConfig cameraConfig;
    public GameOver go;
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
    private ParticleSystem tempParticle;

    void Start()
    {
        // FindWithTag returns null when no active object carries the tag, and only that case is
        // logged.
        GameObject player = GameObject.FindWithTag("Player");

        if (player != null)
        {
            cameraConfig = player.GetComponent<RCCCarCameraConfig>();

            Debug.Log("working here");
        }

        if (player == null)
        {
            Debug.Log("Cannot find 'RCCCarControllerV2' script");
        }
    }

    void OnCollisionEnter(Collision col)
    {
        Debug.Log("working here too");
        // Matching is by exact name, so an instance renamed or spawned with a "(Clone)" suffix is
        // ignored.
        if (col.gameObject.name == "Buggy")
        {
            Debug.Log(go);
            // Started before the spawning, so the three-second delay counts from the moment of
            // impact.
            StartCoroutine(GOLoad());
            tempParticle = Instantiate(particlePrefab, col.gameObject.transform.position, Quaternion.identity);
            tempParticle.Play();


            // All nine parts appear at one point, the buggy's last position, with this object's
            // rotation rather than the buggy's.
            Instantiate(RearLeftHolder, col.gameObject.transform.position, transform.rotation);
            Instantiate(RearLeftRot, col.gameObject.transform.position, transform.rotation);
            Instantiate(RearRightHolder, col.gameObject.transform.position, transform.rotation);
            Instantiate(RearRightRot, col.gameObject.transform.position, transform.rotation);
            Instantiate(CarBody, col.gameObject.transform.position, transform.rotation);

            Instantiate(LB_Wheel, col.gameObject.transform.position, transform.rotation);
            Instantiate(LF_Wheel, col.gameObject.transform.position, transform.rotation);
            Instantiate(RB_Wheel, col.gameObject.transform.position, transform.rotation);
            Instantiate(RF_Wheel, col.gameObject.transform.position, transform.rotation);

            Destroy(col.gameObject);
        }
    }

    IEnumerator GOLoad()
    {
        Debug.Log("RewardLoad");
        yield return new WaitForSeconds(3);
        // Once the panel is active, GameOver.Update calls ShowInterstitial every frame, and only
        // GameOver.reload or MM set timeScale back to 1.
        go.OnPause();
        yield return null;
    }
}
