/*
 * Lets the player choose one of four materials for the buggy. Each public selector method swaps
 * the buggy's material, records a code from 1 to 4 in carSelected and in PlayerPrefs under
 * "RenderChange2", and shows only the matching panel. RenderSelect later reads that code back.
 */
using UnityEngine;

public class RenderChange2 : MonoBehaviour
{
    public GameObject Buggy;
    public Material blue;
    public Material yellow;
    public Material pink;
    public Material green;
    public GameObject bluePanel;
    public GameObject yellowPanel;
    public GameObject pinkPanel;
    public GameObject greenPanel;
    /// <summary>
    /// Codes: 1 blue, 2 yellow, 3 pink, 4 green. It stays 0 until a selector runs or another script
    /// sets it.
    /// </summary>
    public int carSelected;

    // Start is called before the first frame update
    void Start()
    {
      // The blue panel shows first, but the material and the stored code are left unchanged.
      bluePanel.SetActive(true);
      yellowPanel.SetActive(false);
      pinkPanel.SetActive(false);
      greenPanel.SetActive(false);
    }

    public void BB()
    {
      Buggy.GetComponent<Renderer>().material = blue;
      carSelected = 1;
      // Persisting the code lets a later scene restore the choice through PlayerPrefs.
      PlayerPrefs.SetInt("RenderChange2",1);
      bluePanel.SetActive(true);
      yellowPanel.SetActive(false);
      pinkPanel.SetActive(false);
      greenPanel.SetActive(false);
    }

    public void BY()
    {
      Buggy.GetComponent<Renderer>().material = yellow;
      carSelected = 2;
      PlayerPrefs.SetInt("RenderChange2",2);
      bluePanel.SetActive(false);
      yellowPanel.SetActive(true);
      pinkPanel.SetActive(false);
      greenPanel.SetActive(false);
    }

    public void BP()
    {
      Buggy.GetComponent<Renderer>().material = pink;
      carSelected = 3;
      PlayerPrefs.SetInt("RenderChange2",3);
      bluePanel.SetActive(false);
      yellowPanel.SetActive(false);
      pinkPanel.SetActive(true);
      greenPanel.SetActive(false);
    }

    public void BG()
    {
      Buggy.GetComponent<Renderer>().material = green;
      carSelected = 4;
      PlayerPrefs.SetInt("RenderChange2",4);
      bluePanel.SetActive(false);
      yellowPanel.SetActive(false);
      pinkPanel.SetActive(false);
      greenPanel.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
      // This keeps the object, and with it carSelected, alive across scene loads.
      DontDestroyOnLoad(gameObject);
    }
}
