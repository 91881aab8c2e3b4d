// Stand-in for the car-controller package's camera settings component, which the scenes put on the
// buggy. The game's scripts only look it up, so it holds nothing.
using UnityEngine;

public class RCCCarCameraConfig : MonoBehaviour
{
}
