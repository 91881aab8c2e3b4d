/*
 * Loads the saved buggy code into the RenderChange2 reference at start. Each frame it applies the
 * matching material to this script's own buggy.
 */
using UnityEngine;

public class RenderSelect : MonoBehaviour
{
    public GameObject Buggy;
    public Material blue;
    public Material yellow;
    public Material pink;
    public Material green;
    public RenderChange2 carS;

    // Start is called before the first frame update
    void Start()
    {
      // GetInt returns 0 when the key is absent, so no branch below matches and the buggy keeps
      // its material.
      carS.carSelected = PlayerPrefs.GetInt ("RenderChange2");
    }

    // Update is called once per frame
    void Update()
    {
      Debug.Log("carSelected");
      // These checks run every frame, so later changes to carSelected are picked up.
      if(carS.carSelected == 1)
      {
        Buggy.GetComponent<Renderer>().material = blue;
      }

      if(carS.carSelected == 2)
      {
        Buggy.GetComponent<Renderer>().material = yellow;
      }

      if(carS.carSelected == 3)
      {
        Buggy.GetComponent<Renderer>().material = pink;
      }

      if(carS.carSelected == 4)
      {
        Buggy.GetComponent<Renderer>().material = green;
      }
    }

}
