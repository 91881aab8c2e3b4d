/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains7 and Diamond7 at its position and rotation. Scoring goes through the TAS7
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB7 : MonoBehaviour {

    public TAS7 ctB7;
    public GameObject remains7;
    public GameObject Diamond7;
    public int scoreValueB7 = 10;
    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS7.
            ctB7 = player.GetComponent<TAS7> ();
            Debug.Log ("got controller");

        }
        if (ctB7 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB7.AddScore7 (scoreValueB7);
            Debug.Log (ctB7.score);
            Instantiate (remains7, transform.position, transform.rotation);
            Instantiate (Diamond7, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
