/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains6 and Diamond6 at its position and rotation. Scoring goes through the TAS6
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB6 : MonoBehaviour {

    public TAS6 ctB6;
    public GameObject remains6;
    public GameObject Diamond6;
    public int scoreValueB6 = 10;

    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS6.
            ctB6 = player.GetComponent<TAS6> ();
            Debug.Log ("got controller");

        }
        if (ctB6 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB6.AddScore6 (scoreValueB6);
            Debug.Log (ctB6.score);
            Instantiate (remains6, transform.position, transform.rotation);
            Instantiate (Diamond6, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
