using UnityEngine;

/// <summary>
/// An enemy soldier. Once alerted by the sniper it fires at the player at a steady interval until
/// it dies.
/// </summary>
public class CivilFighterEnemyScript : MonoBehaviour
{
	public float SoldierHealth = 100f;
	public bool isDestroyed;
	public bool HitBullet;
	public bool MoveCompleted;
	public bool isStartFiring;

	// Seconds between two shots at the player.
	public float FireInterval = 2f;
	public AnimationClip Death;

	public Camera CivilFighterCamera;
	public Camera CivilFighterCamera1;
	public Camera CivilFighterCamera2;

	float fireTime;

	void Update()
	{
		if (!isStartFiring || isDestroyed)
			return;
		fireTime += Time.deltaTime;
		if (fireTime >= FireInterval)
		{
			fireTime = 0;
			Constants.PlayerHealth -= Constants.SoldierBulletHitPlayerHealthFactor;
			if (Constants.PlayerHealth <= 0)
				Constants.isGameOver = true;
			EventBroadcaster.SoldierBulletCollidingPlayer();
		}
	}

	void InitailaizeDeath()
	{
		isStartFiring = false;
		animation.CrossFade(Death.name, 0.1f);
	}
}
