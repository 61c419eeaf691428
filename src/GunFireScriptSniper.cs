/*
 * Handles the sniper rifle's shot. Fire alerts every active enemy tagged "EnemySoldier" or
 * "EnemySoldier1" and plays the Shoot clip. Only when the shared Timer's Toggle returns true does
 * it call FireOneShot and queue the bolt animation. FireOneShot casts one ray from the screen
 * centre, subtracts a fixed damage constant from the enemy script found on or above the hit
 * collider, and on a kill starts that enemy's death and schedules its removal. Head kills also
 * switch to a random enemy camera under slow motion, which TimeReset later undoes.
 */
using UnityEngine;
using System.Collections;

public class GunFireScriptSniper : MonoBehaviour
{
    [System.Serializable]
    public class SniperGunAnimations
    {
        public AnimationClip Bolt;
        public AnimationClip Idle;
        public AnimationClip Shoot;
    }
	/// <summary>
	/// Names from these clips are passed to the legacy animation component's CrossFade; Shoot and
	/// Bolt are the ones played.
	/// </summary>
	public SniperGunAnimations Anim;
	/// <summary>
	/// Shared raycast result; FireOneShot overwrites it on each shot and reads it in every branch.
	/// </summary>
	RaycastHit hit;
	
	public float power = 100f;
	private float Radius = 5f;
	
	/// <summary>
	/// Overwritten in Start from Constants.SniperGunReload, so a value set in the Inspector does
	/// not survive.
	/// </summary>
	public float Reload;
	
	public GameObject BloodSplatter;
	public GameObject prefab_timer;
	/// <summary>
	/// Gates Fire so a bullet only goes out when Toggle returns true; it is built with a one-second
	/// duration in Start.
	/// </summary>
	Timer SniperFireTimer;
	
	public GameObject HolesPrefab;
	public GameObject HolesPrefab1;
	
	public bool zoomOut;
	public int RandomHeadShotNumber;
	
	GameObject[] towerSoldiers;
	GameObject[] civilFighters;
	
	public GameObject ZoomView;
	Vector3 explosionPos;
	// Use this for initialization
	void Start ()
	{
		Reload = Constants.SniperGunReload;
		Debug.Log ("value of reload"+Reload);
		// Fire reads this timer, so it has to be created and started here before the first Fire
		// call.
		SniperFireTimer = CreateTimer (1);
		
		
		SniperFireTimer.StartTimer ();
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	
	
	/// <summary>
	/// Waits one second of scaled game time, then blends to the bolt clip over 0.1 s, replacing the
	/// Shoot crossfade begun in Fire.
	/// </summary>
	IEnumerator ReloadGun ()
	{
		Debug.Log ("Coming Here");
		yield return new WaitForSeconds (1);
		animation.CrossFade (Anim.Bolt.name, 0.1f);
	}
	public void  FireOneShot()
	{
		// The sound object is looked up by name on every shot; the reload sound follows one scaled
		// second later through PlayReloadSound.
		GameObject.Find("SoundManager").SendMessage("Play_SniperGun_Sound");
		StartCoroutine(PlayReloadSound());
		
		// Screen centre in pixels, using integer division on the int sizes: a width of 1081 gives
		// 540, the same as 1080.
		float px = Screen.width/2;
		float py = Screen.height/2;
		
		Ray ray = Camera.main.ScreenPointToRay(new Vector3(px,py,0));
		
		Debug.DrawRay(ray.origin,ray.direction * 1000,Color.yellow);
		
		// With no collider on the ray, nothing happens at all: no effect, no damage.
		if(Physics.Raycast(ray,out hit)){
			
			Debug.Log ("Collider name"+hit.collider.name);
			
			// Branches on the tag of the exact collider hit; GetComponentInParent lets the enemy
			// script sit on that object or any of its ancestors.
			if (hit.collider.tag == "EnemySoldierHead") 
			{
				GameObject blood = (GameObject)Instantiate(BloodSplatter,hit.point,transform.rotation);
				Destroy(blood,0.3f);
				
				
				
				Debug.Log("In colliding Enemy Soldier Head");
				
				// Head and body hits subtract the same constant. For example, with 100 health and
				// a factor of 50, two hits on either part kill.
				hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().SoldierHealth -=Constants.PlayerBulletFactorSniperGun;
				
				// The isDestroyed check lets the kill block run once; later hits on a dying enemy
				// still lower health but trigger nothing more.
				if(hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().SoldierHealth <= 0 && !hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().isDestroyed){
					
					
					
					hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().isDestroyed = true;
					
					hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().HitBullet =true;
					hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().MoveCompleted =false;
					
					
					// SendMessage matches by name, so this string must equal the receiving
					// method's name exactly.
					hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().SendMessage("InitailaizeDeath");
					
					// The scope overlay is hidden while the kill camera shows; TimeReset turns it
					// back on.
					ZoomView.SetActive(false);
					
					// The int overload of Random.Range excludes the maximum, so this yields 0, 1
					// or 2, picking one of three cameras evenly.
					int RandomCameraActor = Random.Range(0,3);
					
					
					if(RandomCameraActor == 0)
						hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().CivilFighterCamera.gameObject.SetActive(true);
					else if(RandomCameraActor == 1)
						hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().CivilFighterCamera1.gameObject.SetActive(true);
					else if(RandomCameraActor == 2)
						hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().CivilFighterCamera2.gameObject.SetActive(true);
					
					
					// Slow motion at 0.3. Because TimeReset waits on scaled time, its one-second
					// wait lasts about 1 / 0.3 ≈ 3.3 real seconds.
					Time.timeScale = 0.3f;
					Constants.isGameSlow = true;
					StartCoroutine(TimeReset());
					
					Destroy(hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().gameObject,1f);
				}
				
				
			}
			
			
			else if (hit.collider.tag == "EnemySoldierTowersHead") 
			{
				
				explosionPos = hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().gameObject.transform.position;
				
				GameObject blood = (GameObject)Instantiate(BloodSplatter,hit.point,transform.rotation);
				Destroy(blood,0.3f);
				
				Debug.Log("In colliding Enemy Soldier Head");
				
				hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().SoldierHealth -=Constants.PlayerBulletFactorSniperGun;
				
				// The same kill sequence as the civil-fighter head branch, applied to
				// EnemySoldierTowers, whose camera fields share the CivilFighterCamera names.
				if(hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().SoldierHealth <= 0 && !hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().isDestroyed){
					
					
					
					hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().isDestroyed = true;
					
					hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().HitBullet =true;
					hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().MoveCompleted =false;
					
					
					hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().SendMessage("InitailaizeDeath");
					
					ZoomView.SetActive(false);
					
					int RandomCameraActor = Random.Range(0,3);
					
					
					if(RandomCameraActor == 0)
						hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().CivilFighterCamera.gameObject.SetActive(true);
					else if(RandomCameraActor == 1)
						hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().CivilFighterCamera1.gameObject.SetActive(true);
					else if(RandomCameraActor == 2)
						hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().CivilFighterCamera2.gameObject.SetActive(true);
					
					
					Time.timeScale = 0.3f;
					Constants.isGameSlow = true;
					StartCoroutine(TimeReset());
					
					Destroy(hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().gameObject,1f);
				}
				
				
			}
			
			else if (hit.collider.tag == "EnemySoldierTowers") 
			{
				GameObject blood = (GameObject)Instantiate(BloodSplatter,hit.point,transform.rotation);
				Destroy(blood,0.3f);
				
				
				
				Debug.Log("In colliding Enemy Soldier Body M9");
				
				hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().SoldierHealth -=Constants.PlayerBulletFactorSniperGun;
				
				// Body kills skip the kill camera and slow motion, and leave the enemy in place
				// for five seconds instead of one.
				if(hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().SoldierHealth <= 0 && !hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().isDestroyed)
				{
					hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().isDestroyed = true;
					hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().HitBullet =true;
					
					hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().MoveCompleted =false;
					hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().SendMessage("InitailaizeDeath");
					Destroy(hit.collider.gameObject.GetComponentInParent<EnemySoldierTowers>().gameObject,5f);
					
					
					
				}
				
			}
			else if (hit.collider.tag == "EnemySoldierBody") 
			{
				GameObject blood = (GameObject)Instantiate(BloodSplatter,hit.point,transform.rotation);
				Destroy(blood,0.3f);
				
				
				
				Debug.Log("In colliding Enemy Soldier Body M9");
				
				hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().SoldierHealth -=Constants.PlayerBulletFactorSniperGun;
				
				// Mirrors the tower body branch, but for CivilFighterEnemyScript.
				if(hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().SoldierHealth <= 0 && !hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().isDestroyed)
				{
					hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().isDestroyed = true;
					hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().HitBullet =true;
					
					hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().MoveCompleted =false;
					hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().SendMessage("InitailaizeDeath");
					Destroy(hit.collider.gameObject.GetComponentInParent<CivilFighterEnemyScript>().gameObject,5f);
					
					
					
				}
				
			}
			else
			{
				
				// Any other collider, untagged scenery included, gets two hole prefabs at the hit
				// point, both removed after three seconds.
				GameObject Hole = (GameObject)Instantiate(HolesPrefab, hit.point, transform.rotation);
				GameObject Hole1 = (GameObject)Instantiate(HolesPrefab1, hit.point, transform.rotation);
				
				Destroy(Hole,3f);
				Destroy(Hole1,3f);
				
				
				
			}
		}
		
	}
	
	/// <summary>
	/// Called per trigger press. It alerts enemies and plays the Shoot clip even when the timer
	/// blocks the bullet.
	/// </summary>
	public void Fire()
	{
		// Enemies are re-found by tag on each call; every found object is expected to carry the
		// matching script.
		towerSoldiers = GameObject.FindGameObjectsWithTag("EnemySoldier");
		civilFighters = GameObject.FindGameObjectsWithTag("EnemySoldier1");
		
		foreach(GameObject soldier in towerSoldiers)
		{
			// Only sets the flag once; nothing here ever clears it.
			if(!soldier.GetComponent<EnemySoldierTowers>().isStartFiring)
			{
				soldier.GetComponent<EnemySoldierTowers>().isStartFiring = true;
			}
		}
		
		foreach(GameObject soldier in civilFighters)
		{
			if(!soldier.GetComponent<CivilFighterEnemyScript>().isStartFiring)
			{
				soldier.GetComponent<CivilFighterEnemyScript>().isStartFiring = true;
			}
		}
		
		
		animation.CrossFade(Anim.Shoot.name, 0.1f);
		if(SniperFireTimer.Toggle())
		{
			FireOneShot();
			StartCoroutine(ReloadGun());
			Debug.Log("Firing bullet new ");
		}
		
		
	}
	
	/// <summary>
	/// Instantiates the timer prefab at the origin and sets its duration in seconds; each call
	/// creates a separate Timer object.
	/// </summary>
	private Timer CreateTimer(float delay_)
	{
		
		GameObject TimerObj = (GameObject)Instantiate(prefab_timer,Vector3.zero,Quaternion.identity);
		Timer Timer_ = TimerObj.GetComponent<Timer>();
		Timer_.SetTimeDuration(delay_);
		return Timer_;
		
	}
	
	IEnumerator  PlayZoomAnimation()
	{
		
		yield return new WaitForSeconds(1);
		zoomOut = false;
	}
	
	
	/// <summary>
	/// Undoes a head kill's slow motion by restoring time scale 1, clearing isGameSlow and
	/// re-showing ZoomView.
	/// </summary>
	IEnumerator TimeReset()
	{
		yield return new WaitForSeconds(1f);
		Time.timeScale = 1f;
		Constants.isGameSlow = false;
		ZoomView.SetActive(true);
		
	}    
	
	IEnumerator PlayReloadSound()
	{
		yield return new WaitForSeconds(1f);
		GameObject.Find("SoundManager").SendMessage("Play_Reload_Sound");
	}
}
