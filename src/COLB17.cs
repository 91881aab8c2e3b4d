/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains17 and Diamond17 at its position and rotation. Scoring goes through the TAS17
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB17 : MonoBehaviour {

    public TAS17 ctB17;
    public GameObject remains17;
    public GameObject Diamond17;
    public int scoreValueB17 = 10;
    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS17.
            ctB17 = player.GetComponent<TAS17> ();
            Debug.Log ("got controller");

        }
        if (ctB17 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB17.AddScore17 (scoreValueB17);
            Debug.Log (ctB17.score);
            Instantiate (remains17, transform.position, transform.rotation);
            Instantiate (Diamond17, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
