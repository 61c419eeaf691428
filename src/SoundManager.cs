using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public AudioSource SniperGunSound;
	public AudioSource ReloadSound;

	void Play_SniperGun_Sound()
	{
		SniperGunSound.Play();
	}

	void Play_Reload_Sound()
	{
		ReloadSound.Play();
	}
}
