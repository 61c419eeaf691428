using UnityEngine;

/// <summary>
/// Settings keys and the game's shared values.
/// </summary>
public class Constants
{
	public const string GAME_MUSIC = "GameMusic";
	public const string PLAYER_PREF_LEVELS_UNLOCKED = "LevelsUnlocked";

	public static float SniperGunReload = 1f;
	// Damage of one sniper hit: an enemy with 100 health takes two.
	public static float PlayerBulletFactorSniperGun = 50f;

	public static bool isGameSlow = false;
	public static bool isGameOver = false;

	public static float playerTotalHealth = 100f;
	public static float PlayerHealth = playerTotalHealth;
	// Health that one soldier bullet takes from the player.
	public static float SoldierBulletHitPlayerHealthFactor = 10f;
}
