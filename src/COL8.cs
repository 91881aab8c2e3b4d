/*
 * Adds scoreValue8 through TAS8 and destroys this object when something named exactly "Buggy" hits
 * it. TAS8 is looked up in Start on the object tagged "Player".
 */
using UnityEngine;

public class COL8 : MonoBehaviour {

    public TAS8 ct8;
    public int scoreValue8 = 10;
    // Start is called before the first frame update
    void Start () {
        GameObject player = GameObject.FindGameObjectWithTag ("Player");
        if (player != null) {
            // This replaces any value set in the Inspector, and leaves ct8 null if the Player has
            // no TAS8.
            ct8 = player.GetComponent<TAS8> ();
            Debug.Log ("got controller");

        }
        if (ct8 == null) {
            Debug.Log ("Cannot find controller script");
        }
    }

    void OnCollisionEnter (Collision other) {
        if (other.gameObject.name == "Buggy") {
            Debug.Log ("COL");
            ct8.AddScore8 (scoreValue8);
            Debug.Log (ct8.score);
            Destroy (this.gameObject);
            Destroy (this.gameObject);
        }
    }
}
