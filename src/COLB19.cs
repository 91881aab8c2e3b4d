/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains19 and Diamond19 at its position and rotation. Scoring goes through the TAS19
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB19 : MonoBehaviour {

    public TAS19 ctB19;
    public GameObject remains19;
    public GameObject Diamond19;
    public int scoreValueB19 = 10;
    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS19.
            ctB19 = player.GetComponent<TAS19> ();
            Debug.Log ("got controller");

        }
        if (ctB19 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB19.AddScore19 (scoreValueB19);
            Debug.Log (ctB19.score);
            Instantiate (remains19, transform.position, transform.rotation);
            Instantiate (Diamond19, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
