/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains11 and Diamond11 at its position and rotation. Scoring goes through the TAS11
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB11 : MonoBehaviour {

    public TAS11 ctB11;
    public GameObject remains11;
    public GameObject Diamond11;
    public int scoreValueB11 = 10;

    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS11.
            ctB11 = player.GetComponent<TAS11> ();
            Debug.Log ("got controller");

        }
        if (ctB11 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB11.AddScore11 (scoreValueB11);
            Debug.Log (ctB11.score);
            Instantiate (remains11, transform.position, transform.rotation);
            Instantiate (Diamond11, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
