using UnityEngine;

public class Enemy_Status : MonoBehaviour {

	public float health = 100;

	/// <summary>
	/// Takes the damage off the enemy's health; with none left the enemy is destroyed, which the
	/// waves and the mission scores wait for.
	/// </summary>
	public void ApplyDamage(float damage, Vector3 force)
	{
		health -= damage;
		if (health <= 0)
		{
			Destroy (gameObject);
		}
	}
}
