/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains12 and Diamond12 at its position and rotation. Scoring goes through the TAS12
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB12 : MonoBehaviour {

    public TAS12 ctB12;
    public GameObject remains12;
    public GameObject Diamond12;
    public int scoreValueB12 = 10;
    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS12.
            ctB12 = player.GetComponent<TAS12> ();
            Debug.Log ("got controller");

        }
        if (ctB12 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB12.AddScore12 (scoreValueB12);
            Debug.Log (ctB12.score);
            Instantiate (remains12, transform.position, transform.rotation);
            Instantiate (Diamond12, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
