/*
 * Turns a collision with the object named "Buggy" into a finish. Particles and nine prefabs appear
 * at the buggy's position, the buggy is destroyed, and OnPause is called on the reward object
 * after three seconds. Start caches the Player-tagged object's camera config.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class FinishLine3 : MonoBehaviour {
	//References
	private RCCCarCameraConfig cameraConfig;
	public RMenu3 reward;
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

    // Use this for initialization
    void Start () {
		GameObject player = GameObject.FindWithTag ("Player");
		if (player != null)
		{
			// This branch needs a Player-tagged object, and without the component on it the field
			// stays null.
			cameraConfig = (RCCCarCameraConfig)player.GetComponent (typeof(RCCCarCameraConfig));
			Debug.Log ("working here");
		}

		if (player == null) {
			Debug.Log ("Cannot find 'RCCCarControllerV2' script");
		}
	}
	
	void OnCollisionEnter (Collision col)
	{
		Debug.Log ("working here too");
		// The match is exact and case-sensitive, so every other hit only produces the log.
		if (col.gameObject.name == "Buggy") 
		{
			Debug.Log(reward);
			// Because this component owns the coroutine, destroying the buggy below leaves the
			// timed OnPause in place.
			StartCoroutine(RewardLoad ());
            tempParticle = Instantiate(particlePrefab, col.gameObject.transform.position, Quaternion.identity);
            tempParticle.Play();
            // Each part uses the buggy's position and the finish line's rotation.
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
	
	IEnumerator RewardLoad() {
		Debug.Log ("RewardLoad");
		// Scaled time is used, so timeScale 0 freezes the wait, and deactivating this object
		// cancels the pending OnPause.
		yield return new WaitForSeconds (3);
		reward.OnPause ();
		yield return null;
	}
}
