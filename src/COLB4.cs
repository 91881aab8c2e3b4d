/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains4 and Diamond4 at its position and rotation. Scoring goes through the TAS4
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB4 : MonoBehaviour {

    public TAS4 ctB4;
    public GameObject remains4;
    public GameObject Diamond4;
    public int scoreValueB4 = 10;

    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS4.
            ctB4 = player.GetComponent<TAS4> ();
            Debug.Log ("got controller");

        }
        if (ctB4 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB4.AddScore4 (scoreValueB4);
            Debug.Log (ctB4.score);
            Instantiate (remains4, transform.position, transform.rotation);
            Instantiate (Diamond4, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
