using UnityEngine;

public class GameController : MonoBehaviour
{
	void GoToMainMenu()
	{
		Application.LoadLevel("MainMenuScene");
	}
}
