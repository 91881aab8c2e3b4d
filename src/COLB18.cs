/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains18 and Diamond18 at its position and rotation. Scoring goes through the TAS18
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB18 : MonoBehaviour {

    public TAS18 ctB18;
    public GameObject remains18;
    public GameObject Diamond18;
    public int scoreValueB18 = 10;
    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS18.
            ctB18 = player.GetComponent<TAS18> ();
            Debug.Log ("got controller");

        }
        if (ctB18 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB18.AddScore18 (scoreValueB18);
            Debug.Log (ctB18.score);
            Instantiate (remains18, transform.position, transform.rotation);
            Instantiate (Diamond18, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
