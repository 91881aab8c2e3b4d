/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains9 and Diamond9 at its position and rotation. Scoring goes through the TAS9
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB9 : MonoBehaviour {

    public TAS9 ctB9;
    public GameObject remains9;
    public GameObject Diamond9;
    public int scoreValueB9 = 10;
    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS9.
            ctB9 = player.GetComponent<TAS9> ();
            Debug.Log ("got controller");

        }
        if (ctB9 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB9.AddScore9 (scoreValueB9);
            Debug.Log (ctB9.score);
            Instantiate (remains9, transform.position, transform.rotation);
            Instantiate (Diamond9, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
