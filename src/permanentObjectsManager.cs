/*
 * Shows or hides the player and both cameras by scene and, after a battle, puts the player back at
 * a stored position. Awake decides from saveDataScript.levelNumber and OnLevelWasLoaded from the
 * scene name: levels 1 and 2, or the StartMenu and Board scenes, call TurnOff, and any other calls
 * TurnOn. BattleOn and the other toggles set loadBattle and loadObject, which Awake acts on.
 */
using UnityEngine; 
using System;
using Debug=UnityEngine.Debug;


[System.Serializable]
public class permanentObjectsManager : MonoBehaviour {

	public GameObject player;
	public playerController playerControllerScript;

	public GameObject MainCamera;
	public GameObject UICamera;
	

	/// <summary>
	/// Walking is stopped, the player is moved to x = 55 and both cameras are disabled.
	/// </summary>
	public void TurnOff () {
		playerControllerScript.canWalk = false;
		
		int SendAwaySpot = 55;
		Vector3 teleport = player.transform.position;
		teleport.x = SendAwaySpot;
		player.transform.position = teleport;
		
		MainCamera.SetActive(false);
		UICamera.SetActive(false);
		
	}

	/// <summary>
	/// Undoes TurnOff, except that the player stays at the x it was sent to.
	/// </summary>
	public void TurnOn () {
		playerControllerScript.canWalk = true;
		
		MainCamera.SetActive(true);
		UICamera.SetActive(true);
		
	}
	
	/// <summary>
	/// Whole-unit coordinates written to the player by UpdatePosition, and by Awake when loadBattle
	/// is set.
	/// </summary>
	public int positionXdata;
	public int positionYdata;


	public bool loadObject;
	public bool loadBattle;

	public saveData saveDataScript;
	public int currentLevel;

	public void Awake () {
		// Needs a Player-tagged object with playerController, and saveDataScript set in the
		// Inspector, or Awake throws.
		player = GameObject.FindWithTag("Player");
		playerControllerScript = (playerController) player.GetComponent("playerController");
		
		currentLevel = saveDataScript.levelNumber;
		if(currentLevel == 1){
			TurnOff();
		}
		if(currentLevel == 2){
			TurnOff();
		}
		if(currentLevel != 1 && currentLevel != 2){
			TurnOn();
		}
		
		// The restore is skipped in Board and StartMenu, and loadBattle is cleared so it happens
		// once.
		if(loadBattle){
			if(Application.loadedLevelName != "Board" && Application.loadedLevelName != "StartMenu"){
				player.transform.position = new Vector3(positionXdata, player.transform.position.y, player.transform.position.z);
				player.transform.position = new Vector3(player.transform.position.x, positionYdata, player.transform.position.z);
				LoadBattleOff();
			}
		}
		
		if(loadObject){
			GameObject.DontDestroyOnLoad(gameObject);
		}
	
	}
	
	public void Start () {
		
	}
	
	/// <summary>
	/// Also moves the player to the stored coordinates at once.
	/// </summary>
	public void BattleOn () {
		
		loadBattle = true;
		loadObject = true;
		UpdatePosition();
		print("Player is ready to load");
		
	}
	
	public void BattleOff () {
		
		loadBattle = false;
		loadObject = false;
		print("Player is no longer loaded");
		
	}
	
	public void LoadBattleOn () {
		
		loadBattle = true;
		print("loadbattle if now on");
		
	}
	
	public void LoadBattleOff () {
		
		loadBattle = false;
		print("loadbattle if now off");
		
	}
	
	public void LoadObjectOn () {
		
		loadObject = true;
		print("object is now set to load");
		
	}
	
	public void LoadObjectOff () {
		
		loadObject = false;
		print("object is now set to not load");
		
	}
	
	public void UpdatePosition () {
		
		player.transform.position = new Vector3(positionXdata, player.transform.position.y, player.transform.position.z);
		player.transform.position = new Vector3(player.transform.position.x, positionYdata, player.transform.position.z);
		print("updated object position for loading");
		
	}

	/// <summary>
	/// Unity calls this after each scene load; here the scene is chosen by name, not by number.
	/// </summary>
	public void OnLevelWasLoaded () {


		if(Application.loadedLevelName == "StartMenu"){
						
			TurnOff();

		}else if(Application.loadedLevelName == "Board"){

			TurnOff();
			
		}else {

			TurnOn();
			
		}

	}

}
