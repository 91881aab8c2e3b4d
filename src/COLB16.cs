/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains16 and Diamond16 at its position and rotation. Scoring goes through the TAS16
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB16 : MonoBehaviour {

    public TAS16 ctB16;
    public GameObject remains16;
    public GameObject Diamond16;
    public int scoreValueB16 = 10;

    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS16.
            ctB16 = player.GetComponent<TAS16> ();
            Debug.Log ("got controller");

        }
        if (ctB16 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB16.AddScore16 (scoreValueB16);
            Debug.Log (ctB16.score);
            Instantiate (remains16, transform.position, transform.rotation);
            Instantiate (Diamond16, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
