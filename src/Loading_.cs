/*
 * Boot-scene setup: it loads the ad network, creates banner and interstitial objects only when
 * none exist yet, keeps the screen awake, and loads MainMenuScene after two seconds.
 */
using UnityEngine;


public class Loading_ : MonoBehaviour
{
	public GameObject AdmobBanner_;

public GameObject AdmobInterstitial_;

	
	void Awake()
	{
		// Invoke runs on scaled time, so a slowed scale left over from another scene would stretch
		// the two-second delay.
		Time.timeScale = 1;
		AdNetwork.loadAdNetwork();
		if (AdmobBanner.instance == null) {
			Instantiate(AdmobBanner_);
		}
		
		
		if (AdmobInterstitial.instance == null) {
			Instantiate(AdmobInterstitial_);
		}
		
		
	}
	// Use this for initialization
	void Start () 
	{
		Invoke("loadMenuLevel",2f);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	
	
	void loadMenuLevel()
	{
		Application.LoadLevel ("MainMenuScene");
	}
	
}
