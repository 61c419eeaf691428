/*
 * Drives a health bar by shrinking its x scale each time a soldier bullet hits the player, and
 * snaps it back to full size whenever player health equals the total. It subscribes to the
 * broadcaster's event in OnEnable and unsubscribes in OnDestroy.
 */
using UnityEngine;

public class HealthBarManager : MonoBehaviour
{
	private Renderer renderer;
	private ENEMY_TYPE enemyType;
	
	
	void Start()
	{
		renderer = gameObject.GetComponent<Renderer> ();
		
	}
	
	void OnEnable()
	{
		EventBroadcaster.SoldierBulletCollidingPlayerEvent += ManageHealthBarSoldierBullet;
		Debug.Log("On enable SoldierBulletCollidingPlayerEvent");
	}
	
	void OnDestroy()
	{
		EventBroadcaster.SoldierBulletCollidingPlayerEvent -= ManageHealthBarSoldierBullet; 
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Runs every frame, so any restore to full health undoes all earlier shrinking.
		if(Constants.PlayerHealth == Constants.playerTotalHealth)
			transform.localScale = new Vector3(1,1,1);
		
	}
	void ManageHealthBarSoldierBullet()
	{
		enemyType = ENEMY_TYPE.ENEMY_SOLDIER;
		
		if (enemyType == ENEMY_TYPE.ENEMY_SOLDIER) {
			
			ManageHealthBar();
		}
	}
	public void ManageHealthBar()
	{
		Debug.Log ("Coming Here");
		// The per-hit shrink is the bullet's damage taken as a share of total health.
		float damageFactor = Constants.SoldierBulletHitPlayerHealthFactor / Constants.playerTotalHealth;
		if (gameObject) {
			if(!Constants.isGameOver)
				gameObject.transform.localScale += new Vector3(-damageFactor,0,0);
			else
				gameObject.SetActive(false);
		}
	}
	
}
