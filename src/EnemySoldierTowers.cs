/// <summary>
/// A soldier on a tower: it fires and dies as the civil fighter does.
/// </summary>
public class EnemySoldierTowers : CivilFighterEnemyScript
{
}
