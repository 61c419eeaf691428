/*
 * Runs a level-select screen: on start it plays or stops the attached audio from a saved music
 * setting, reads the saved count of unlocked levels, and for each unlocked child of levels hides
 * that child's first child and adds a BoxCollider so it can be clicked. Each frame, Escape returns
 * to the main menu, and a left click is raycast from HUDCamera so the hit collider's tag picks the
 * scene to load. Before loading, most branches call ShowLoading, which activates LoadingView and
 * sets moved.
 */
using UnityEngine;
using Holoville.HOTween;
using System.Collections.Generic;

public class ChangeMissionScript : MonoBehaviour {

    public GameObject levels;
    public GameObject LoadingView;

    public GameObject[] MissionLocked;
	public bool moved = false;

	public Dictionary<int, bool> levelsDictionary = new Dictionary<int,bool>();

   

    public Camera HUDCamera;
    Ray ray;
    RaycastHit hit;
    int levelsUnlocked;
    public TextMesh Load;

    void Start() {

        Load.renderer.sortingOrder = 25;
		if (PlayerPrefs.GetInt (Constants.GAME_MUSIC) == 1) {
			this.audio.Play ();
		} else {
			this.audio.Stop();
		}

        // A stored 0, which GetInt also returns for a missing key, is saved back as 1, so a first
        // run starts with one level unlocked.
        if (PlayerPrefs.GetInt(Constants.PLAYER_PREF_LEVELS_UNLOCKED) == 0)
        {
            PlayerPrefs.SetInt(Constants.PLAYER_PREF_LEVELS_UNLOCKED, 1);
            levelsUnlocked = 1;
        }
        else
        {
            levelsUnlocked = PlayerPrefs.GetInt(Constants.PLAYER_PREF_LEVELS_UNLOCKED);
        }


        Debug.Log("Levels Unlocked " + levelsUnlocked);
 
                for (int i = 0; i < levels.transform.GetChildCount(); i++)
                {
                    // With levelsUnlocked at 3, children 0 to 2 get their first child hidden and a
                    // collider added, and later children get no collider here.
                    if (i < levelsUnlocked)
                    {
                        levels.transform.GetChild(i).transform.GetChild(0).gameObject.SetActive(false);
                        levels.transform.GetChild(i).transform.gameObject.AddComponent<BoxCollider>();

                    }
                }

                
        Debug.Log("pref"+PlayerPrefs.GetInt(Constants.PLAYER_PREF_LEVELS_UNLOCKED));
    }
        
  
 
 
    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel("MainMenuScene");
        if (Input.GetMouseButtonDown(0))
        {
            ray = HUDCamera.ScreenPointToRay(Input.mousePosition);
            // Each tag is tested in its own if, so a hit runs only the branch whose tag matches.
            if (Physics.Raycast(ray, out hit))
            {
                Debug.Log(hit.collider.tag); 

                if (hit.collider.tag == "BackToMainMenu")
                {
                    ShowLoading();
                    Application.LoadLevel("MainMenuScene");
                }

                if (hit.collider.tag == "Level1")
                {
                    ShowLoading();
                    Application.LoadLevel("Level1");
                }

                if (hit.collider.tag == "Level2")
                {
                    ShowLoading();
                    Application.LoadLevel("Level2-1");
                }

                if (hit.collider.tag == "Level3")
                {
                    ShowLoading();
                     Application.LoadLevel("Level3-1"); 
                }

                if (hit.collider.tag == "Level4")
                {
                    ShowLoading();
                    Application.LoadLevel("Level4-1");
                }

                if (hit.collider.tag == "Level5")
                {
                    ShowLoading();
                    Application.LoadLevel("Level5-2");
                }

                if (hit.collider.tag == "PlayIcon")
                {
                    // The scene name is built from the unlocked count, so 2 loads "Level2", and
                    // this branch skips ShowLoading.
                    Application.LoadLevel("Level" + levelsUnlocked);
                }

            }
        }
    }

    void ShowLoading()
    { LoadingView.SetActive(true);
        moved = true;
        Debug.Log("Move Completed");
    }
   
}
