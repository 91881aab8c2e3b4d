/*
 * When an object named exactly Buggy collides with this one, passes scoreValue6 to AddScore6 on
 * the Player-tagged object's TAS6 component, logs that component's score and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class COL6 : MonoBehaviour
{

    public TAS6 ct6;
    public int scoreValue6 = 10;

    // Use this for initialization
    void Start ()
    {
        var player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            ct6 = player.GetComponent<TAS6>();
            Debug.Log("got controller");
        }
        // If the player exists but has no TAS6, GetComponent returns null and replaces any
        // Inspector-assigned value.
        if (ct6 == null)
        {
            Debug.Log("Cannot find controller script");
        }
        
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.name == "Buggy")
        {
            Debug.Log("COL");
            ct6.AddScore6(scoreValue6);
            Debug.Log(ct6.score);
            Destroy(gameObject);
            GameObject.Destroy(this.gameObject);
        }
       
    }
}
