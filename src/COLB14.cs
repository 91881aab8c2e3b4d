/*
 * Scores a hit by an object named exactly "Buggy", logs the score, then swaps this object for
 * copies of remains14 and Diamond14 at its position and rotation. Scoring goes through the TAS14
 * component fetched in Start from the "Player"-tagged object.
 */
using UnityEngine;

public class COLB14 : MonoBehaviour {

    public TAS14 ctB14;
    public GameObject remains14;
    public GameObject Diamond14;
    public int scoreValueB14 = 10;

    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any Inspector value, and leaves it null if the Player lacks TAS14.
            ctB14 = player.GetComponent<TAS14> ();
            Debug.Log ("got controller");

        }
        if (ctB14 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ctB14.AddScore14 (scoreValueB14);
            Debug.Log (ctB14.score);
            Instantiate (remains14, transform.position, transform.rotation);
            Instantiate (Diamond14, transform.position, transform.rotation);
            Debug.Log ("Not instantiating");
            Destroy (this.gameObject);
        }
    }
}
