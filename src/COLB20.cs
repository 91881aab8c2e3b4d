/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains20 and Diamond20 at its position and rotation. Scoring goes through the TAS20
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB20 : MonoBehaviour {

    public TAS20 ctB20;
    public GameObject remains20;
    public GameObject Diamond20;
    public int scoreValueB20 = 10;

    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS20.
            ctB20 = player.GetComponent<TAS20> ();
            Debug.Log ("got controller");

        }
        if (ctB20 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB20.AddScore20 (scoreValueB20);
            Debug.Log (ctB20.score);
            Instantiate (remains20, transform.position, transform.rotation);
            Instantiate (Diamond20, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
