/// <summary>
/// Game events that scripts subscribe to.
/// </summary>
public class EventBroadcaster
{
	public delegate void GameEvent();

	public static event GameEvent SoldierBulletCollidingPlayerEvent;

	public static void SoldierBulletCollidingPlayer()
	{
		if (SoldierBulletCollidingPlayerEvent != null)
			SoldierBulletCollidingPlayerEvent();
	}
}
