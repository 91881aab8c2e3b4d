/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains3 and Diamond3 at its position and rotation. Scoring goes through the TAS3
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB3 : MonoBehaviour {

    public TAS3 ctB3;
    public GameObject remains3;
    public GameObject Diamond3;
    public int scoreValueB3 = 10;
    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS3.
            ctB3 = player.GetComponent<TAS3> ();
            Debug.Log ("got controller");

        }
        if (ctB3 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB3.AddScore3 (scoreValueB3);
            Debug.Log (ctB3.score);
            Instantiate (remains3, transform.position, transform.rotation);
            Instantiate (Diamond3, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
