/*
 * When an object named exactly Buggy collides with this one, passes scoreValue7 to AddScore7 on
 * the Player-tagged object's TAS7 component, logs that component's score and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class COL7 : MonoBehaviour
{

    public TAS7 ct7;
    public int scoreValue7 = 10;

    // Use this for initialization
    void Start ()
    {
        var player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            ct7 = player.GetComponent<TAS7>();
            Debug.Log("got controller");
        }
        if (ct7 == null)
        {
            Debug.Log("Cannot find controller script");
        }
        
    }

    void OnCollisionEnter(Collision other)
    {
        // Matching is by exact name, so an instantiated copy named with a Clone suffix does not
        // count.
        if (other.gameObject.name == "Buggy")
        {
            Debug.Log("COL");
            ct7.AddScore7(scoreValue7);
            Debug.Log(ct7.score);
            Destroy(gameObject);
            GameObject.Destroy(this.gameObject);
        }
       
    }
}
