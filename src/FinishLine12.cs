/*
 * Turns a buggy reaching this finish line into a burst of loose parts and, after a pause, the
 * reward menu. Start looks up the object tagged Player and reads its RCCCarCameraConfig component
 * if that object is found. A collision from an object named exactly "Buggy" starts RewardLoad,
 * plays a particle effect, spawns nine part prefabs at the buggy's position and then destroys the
 * buggy. Three seconds later, RewardLoad calls OnPause on the assigned RMenu12.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class FinishLine12 : MonoBehaviour 
{ 
	RCCCarCameraConfig cameraConfig;
	public RMenu12 reward;
	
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
		GameObject player = GameObject.FindWithTag ("Player");
		if(player != null){
			cameraConfig = player.GetComponent<RCCCarCameraConfig>();
			Debug.Log("working here");
		}
		
		if (player == null) {
		 	Debug.Log("Cannot find 'RCCCarControllerV2' script");
		}
		
	}
	void OnCollisionEnter(Collision col)
	{	Debug.Log("working here too");
		// This is an exact name match, so a copy that Unity renames, such as "Buggy(Clone)", does
		// not trigger anything.
		if(col.gameObject.name == "Buggy")
		{	Debug.Log(reward);
			// The coroutine runs on this finish line, not on the buggy, so destroying the buggy
			// below does not stop it.
			StartCoroutine(RewardLoad());
			
			tempParticle = Instantiate(particlePrefab, col.gameObject.transform.position, Quaternion.identity);
			tempParticle.Play();
			
			// Each part takes the buggy's position but this finish line's rotation.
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
	
	IEnumerator RewardLoad()
	{	
		Debug.Log("RewardLoad");
		// The delay counts scaled game time.
		yield return new WaitForSeconds(3);
		reward.OnPause();
		yield return null;
	}
}
