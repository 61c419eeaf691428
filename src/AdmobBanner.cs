using UnityEngine;

/// <summary>
/// Kept across scenes, so Loading_ creates it once.
/// </summary>
public class AdmobBanner : MonoBehaviour
{
	public static AdmobBanner instance;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}
}
