// Stand-in for the FPS kit's look controller, which is an asset-store kit not in the repository: the pitch limit the scripts set.
using UnityEngine;

public class FPSController : MonoBehaviour
{
	public float minimumY = -60;
}
