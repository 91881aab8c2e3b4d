/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains8 and Diamond8 at its position and rotation. Scoring goes through the TAS8
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB8 : MonoBehaviour {

    public TAS8 ctB8;
    public GameObject remains8;
    public GameObject Diamond8;
    public int scoreValueB8 = 10;
    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS8.
            ctB8 = player.GetComponent<TAS8> ();
            Debug.Log ("got controller");

        }
        if (ctB8 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB8.AddScore8 (scoreValueB8);
            Debug.Log (ctB8.score);
            Instantiate (remains8, transform.position, transform.rotation);
            Instantiate (Diamond8, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
