/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains15 and Diamond15 at its position and rotation. Scoring goes through the TAS15
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB15 : MonoBehaviour {

    public TAS15 ctB15;
    public GameObject remains15;
    public GameObject Diamond15;
    public int scoreValueB15 = 10;

    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS15.
            ctB15 = player.GetComponent<TAS15> ();
            Debug.Log ("got controller");

        }
        if (ctB15 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB15.AddScore15 (scoreValueB15);
            Debug.Log (ctB15.score);
            Instantiate (remains15, transform.position, transform.rotation);
            Instantiate (Diamond15, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
