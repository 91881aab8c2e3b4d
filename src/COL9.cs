/*
 * Adds scoreValue9 through TAS9 and destroys this object when something named exactly "Buggy" hits
 * it. TAS9 is looked up in Start on the object tagged "Player".
 */
using UnityEngine;

public class COL9 : MonoBehaviour {

    public TAS9 ct9;
    public int scoreValue9 = 10;
    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any value set in the Inspector, and leaves ct9 null if the Player has
            // no TAS9.
            ct9 = player.GetComponent<TAS9> ();
            Debug.Log ("got controller");

        }
        if (ct9 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ct9.AddScore9 (scoreValue9);
            Debug.Log (ct9.score);
            Destroy (this.gameObject);
            Destroy (this.gameObject);
        }
    }
}
