// Stand-in for the action-camera kit's bullet hitter, which is an asset-store kit not in the repository: sits on a collider and takes the hits.
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour
{
	/// <summary>The root of what was hit, set in the scene.</summary>
	public GameObject RootObject;
	public AudioClip Sound;

	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
	}

	/// <summary>Plays the hit sound at the point.</summary>
	public void AddAudio(Vector3 point)
	{
		if (Sound != null) AudioSource.PlayClipAtPoint(Sound, point);
	}
}
