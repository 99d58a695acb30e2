// Stand-in for the action-camera kit's bullet, which is an asset-store kit not in the repository: what a shot carries.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
	public float Damage;
	public float HitForce;
}
