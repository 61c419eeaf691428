/*
 * Handles taps on the level-complete screen by raycasting from HUDCamera at the mouse position.
 * "NextButton" shows an ad and loads SelectLevel; "HomeButton" shows an ad and asks GameController
 * to go to the main menu.
 */
using UnityEngine;

public class LevelCompleteLayerScript : MonoBehaviour
{
	
	public Camera HUDCamera;
	
	
	
	// Use this for initialization
	void Start ()
	{
		
		
		
	}
	
	// Update is called once per frame
	 void Update () 
	 {
		
		// Only reacts in the frame the press starts; both tag checks test the same hit.
		if(Input.GetMouseButtonDown(0))
		{
			
			RaycastHit hit;
			
			Ray HUDRay = HUDCamera.ScreenPointToRay(Input.mousePosition);
			
			
			if(Physics.Raycast(HUDRay,out hit))
			{
				
				
				Debug.Log("button hit tag "+hit.collider.tag);
				
				if(hit.collider.tag == "NextButton")
				{
					
					Debug.Log("Next Button Tapped");
					AdNetwork.showAdMob();
					Application.LoadLevel("SelectLevel");
					
				}
				if(hit.collider.tag == "HomeButton")
				{
					AdNetwork.showAdMob();
					Debug.Log("Home Button Tapped");
					GameObject.Find("GameController").SendMessage("GoToMainMenu");
					
				} 
				
				
			}
		}
		
	 }
}
