public enum ENEMY_TYPE
{
	ENEMY_SOLDIER
}
