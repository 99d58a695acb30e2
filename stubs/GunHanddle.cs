// Stand-in for the FPS kit's gun handler, which is an asset-store kit not in the repository: switches guns and fires along the crosshair.
using UnityEngine;

public class GunHanddle : MonoBehaviour
{
	public static bool check_infrared;
	/// <summary>The gun that fires: 0–5 the store's guns, 6 the RPG or machine gun.</summary>
	public int current_gun;
	public float damage = 100, hit_force = 10;

	public void SwitchGun(int index)
	{
		current_gun = index;
	}

	/// <summary>Casts a bullet along the main camera's forward ray and hands the hit to the hitter of the collider it meets.</summary>
	public void Shoot()
	{
		Transform aim = Camera.main.transform;
		RaycastHit hit;
		if (!Physics.Raycast(aim.position, aim.forward, out hit, 1000)) return;
		GameObject shot = new GameObject("Bullet");
		shot.transform.position = aim.position;
		shot.transform.rotation = aim.rotation;
		AS_Bullet bullet = shot.AddComponent<AS_Bullet>();
		bullet.Damage = damage;
		bullet.HitForce = hit_force;
		AS_BulletHiter hiter = hit.collider.GetComponent<AS_BulletHiter>();
		if (hiter != null) hiter.OnHit(hit, bullet);
		Destroy(shot);
	}
}
