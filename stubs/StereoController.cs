// Stand-in for the Cardboard SDK's stereo controller, which is not in the repository: a component the scripts only switch on and off.
using UnityEngine;

public class StereoController : MonoBehaviour
{
}
