/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains5 and Diamond5 at its position and rotation. Scoring goes through the TAS5
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB5 : MonoBehaviour {

    public TAS5 ctB5;
    public GameObject remains5;
    public GameObject Diamond5;
    public int scoreValueB5 = 10;

    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS5.
            ctB5 = player.GetComponent<TAS5> ();
            Debug.Log ("got controller");

        }
        if (ctB5 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB5.AddScore5 (scoreValueB5);
            Debug.Log (ctB5.score);
            Instantiate (remains5, transform.position, transform.rotation);
            Instantiate (Diamond5, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
