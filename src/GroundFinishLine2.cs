/*
 * Replaces a buggy with loose parts on contact: when an object named Buggy hits this one, it plays
 * a particle burst, spawns nine part prefabs where the buggy was, removes the buggy and, three
 * seconds later, calls OnPause on the assigned GameOver. Start only stores the Player's camera
 * config; the collision handler drives the rest, with the delay run as a coroutine on this
 * component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GroundFinishLine2 : MonoBehaviour {
    private RCCCarCameraConfig cameraConfig;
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
    // Start is called before the first frame update
    void Start()
    {
        GameObject player = GameObject.FindWithTag("Player");
 
        if (player != null)
        {
            cameraConfig =  player.GetComponent<RCCCarCameraConfig>();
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
        
        // Exact, case-sensitive name match; a copy made by Instantiate is named "Buggy(Clone)" and
        // would be ignored.
        if(col.gameObject.name == "Buggy")
        {
            Debug.Log(go);
            // Started before the Destroy below and run on this component, so the countdown
            // survives the buggy's removal.
            StartCoroutine(GOLoad());
            tempParticle = Instantiate(particlePrefab, col.gameObject.transform.position, Quaternion.identity);
            tempParticle.Play();
            // Parts appear at the buggy's last position but take this object's rotation, not the
            // buggy's.
            Instantiate(RearLeftHolder,col.gameObject.transform.position, transform.rotation);
            Instantiate(RearLeftRot,col.gameObject.transform.position, transform.rotation);
            Instantiate(RearRightHolder,col.gameObject.transform.position, transform.rotation);
            Instantiate(RearRightRot,col.gameObject.transform.position, transform.rotation);
            Instantiate(CarBody,col.gameObject.transform.position, transform.rotation);
            Instantiate(LB_Wheel,col.gameObject.transform.position, transform.rotation);
            Instantiate(LF_Wheel,col.gameObject.transform.position, transform.rotation);
            Instantiate(RB_Wheel,col.gameObject.transform.position, transform.rotation);
            Instantiate(RF_Wheel,col.gameObject.transform.position, transform.rotation);
            

            Destroy(col.gameObject);
        }
    }

    IEnumerator GOLoad()
    {
        Debug.Log("RewardLoad");
        // Scaled time: if Time.timeScale is zero the pause call never comes.
        yield return new WaitForSeconds(3);
        go.OnPause();
        yield return null;
    }
}
