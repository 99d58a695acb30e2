// Stand-in for the radar kit, which is an asset-store kit not in the repository: a component the scripts only switch on and off.
using UnityEngine;

public class RadarSystem : MonoBehaviour
{
}
