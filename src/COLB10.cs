/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains10 and Diamond10 at its position and rotation. Scoring goes through the TAS10
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB10 : MonoBehaviour {

    public TAS10 ctB10;
    public GameObject remains10;
    public GameObject Diamond10;
    public int scoreValueB10 = 10;

    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS10.
            ctB10 = player.GetComponent<TAS10> ();
            Debug.Log ("got controller");

        }
        if (ctB10 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB10.AddScore10 (scoreValueB10);
            Debug.Log (ctB10.score);
            Instantiate (remains10, transform.position, transform.rotation);
            Instantiate (Diamond10, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
