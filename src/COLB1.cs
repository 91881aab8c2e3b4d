/*
 * Scores a hit by an object named exactly "Buggy", then swaps this object for copies of remains1
 * and Diamond1 at its position and rotation. Scoring goes through the TAS1 component fetched in
 * Start from the object tagged "Player".
 */
using UnityEngine;

public class COLB1 : MonoBehaviour {

    public TAS1 ctB1;
    public GameObject remains1;
    public GameObject Diamond1;
    public int scoreValueB1 = 10;
    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS1.
            ctB1 = player.GetComponent<TAS1> ();
            Debug.Log ("got controller");

        }
        if (ctB1 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB1.AddScore (scoreValueB1);
            Instantiate (remains1, transform.position, transform.rotation);
            Instantiate (Diamond1, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
