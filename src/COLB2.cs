/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains2 and Diamond2 at its position and rotation. Scoring goes through the TAS2
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB2 : MonoBehaviour {

    public TAS2 ctB2;
    public GameObject remains2;
    public GameObject Diamond2;
    public int scoreValueB2 = 10;
    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS2.
            ctB2 = player.GetComponent<TAS2> ();
            Debug.Log ("got controller");

        }
        if (ctB2 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB2.AddScore2 (scoreValueB2);
            Debug.Log (ctB2.score);
            Instantiate (remains2, transform.position, transform.rotation);
            Instantiate (Diamond2, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
