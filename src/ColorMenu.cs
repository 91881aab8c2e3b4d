/*
 * Loads the scene named "LSelect2" each time OnGo is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ColorMenu : MonoBehaviour {

    public void OnGo () {
        // start go
        SceneManager.LoadScene ("LSelect2");
    }
}
