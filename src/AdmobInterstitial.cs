using UnityEngine;

/// <summary>
/// Kept across scenes, so Loading_ creates it once.
/// </summary>
public class AdmobInterstitial : MonoBehaviour
{
	public static AdmobInterstitial instance;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}
}
