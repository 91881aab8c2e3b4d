/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains13 and Diamond13 at its position and rotation. Scoring goes through the TAS13
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB13 : MonoBehaviour {

    public TAS13 ctB13;
    public GameObject remains13;
    public GameObject Diamond13;
    public int scoreValueB13 = 10;

    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS13.
            ctB13 = player.GetComponent<TAS13> ();
            Debug.Log ("got controller");

        }
        if (ctB13 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB13.AddScore13 (scoreValueB13);
            Debug.Log (ctB13.score);
            Instantiate (remains13, transform.position, transform.rotation);
            Instantiate (Diamond13, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
