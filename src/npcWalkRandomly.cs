/*
 * Makes an overworld NPC wander: when a countdown runs out it picks at random whether to walk, one
 * of eight directions and a new countdown, then moves itself and drives the animator each frame.
 * PreparingNPC runs at Start and again from Update whenever levelSelecter reads as null, as after
 * a scene load destroys the object it pointed to. On the scene numbered board the NPC is hidden,
 * frozen and moved to x = 55. The loadBattle and loadObject flags keep the NPC across a scene load
 * and put it back at its saved position afterwards. Challenger NPCs are only kept across loads and
 * skip all other setup and movement.
 */
using UnityEngine;
using System;
using Debug=UnityEngine.Debug;

[System.Serializable]
public class npcWalkRandomly : MonoBehaviour {

	/// <summary>
	/// When false the countdown still rerolls direction, but walking is forced off.
	/// </summary>
	public bool canMove = true;
	/// <summary>
	/// Decides whether canMove is switched back on after returning from a battle.
	/// </summary>
	public bool afterBattleCanMove = true;
	
	public bool walking;
	/// <summary>
	/// Values 1 to 8, also sent to the animator's direction parameter.
	/// </summary>
	public int direction;
	/// <summary>
	/// Range(0, 2) yields 0 or 1: 0 means walk, 1 means stand.
	/// </summary>
	public int walkingcalculator;
	
	public Animator animator;
	public Renderer theRenderer;
	
	public Transform shadowNPC;
	public Renderer shadowNPCtheRenderer;
	
	/// <summary>
	/// Units per second on each axis; a diagonal applies it to both axes, so that step is about
	/// 1.41 times longer.
	/// </summary>
	public float speed = 1.0f;
	/// <summary>
	/// While standing or talking the NPC drifts by this many units per second toward negative x and
	/// y; at 0 it stays still.
	/// </summary>
	public int standing;
	/// <summary>
	/// Seconds left before the next random choice; Update subtracts deltaTime every frame.
	/// </summary>
	public float randomTime;

	public bool beingPushed;
	public bool talking;

	public GameObject player;
	/// <summary>
	/// Last position recorded by Update, used to place the player and NPC when coming back from a
	/// battle.
	/// </summary>
	public float positionX;
	public float positionY;
	
	public GameObject thisNPC;
	public string thisNPCname;
	
	public GameObject destroyClone;
	
	public bool loadObject;
	public bool loadBattle;
	
	public GameObject levelSelecter;
	public levelScript levelSelecterScript;
	public int levelSelecterCurrentScene;
	
	public dialogManager dialogManagerScript;
	public int dialogManagerScriptCurrentScene;
	
	/// <summary>
	/// Scene number compared with levelScript.currentLevel to detect the Board scene.
	/// </summary>
	public int board = 2;

	public bool challenger;
	
	public void Start () {
		PreparingNPC();
	}
	
	public void PreparingNPC () {
		if(challenger){
			GameObject.DontDestroyOnLoad(gameObject);
		}
		
		
		if(challenger == false){
			// Needs an object tagged LevelSelecter carrying levelScript, or the GetComponent call
			// throws.
			levelSelecter = GameObject.FindWithTag("LevelSelecter");
			levelSelecterScript = (levelScript)levelSelecter.GetComponent("levelScript");
			levelSelecterCurrentScene = levelSelecterScript.currentLevel;

			
			thisNPC = this.gameObject;
			animator = (Animator)GetComponent("Animator");
			theRenderer = (Renderer)GetComponent("Renderer");
			player = GameObject.FindWithTag("Player");
			thisNPCname = thisNPC.name;
			
			// Needs a child named ShadowPersonReady with a renderer.
			shadowNPC = transform.Find("ShadowPersonReady");
			shadowNPCtheRenderer = (Renderer)shadowNPC.GetComponent("Renderer");

			if(levelSelecterCurrentScene == board){
				canMove = false;
				theRenderer.enabled = false;
				print("loaded level 'Board', disabling sprite renderer and halting NPC movement");
				
				shadowNPCtheRenderer.enabled = false;

				// Only x changes; y and z are kept.
				int SendAwaySpot = 55;
				Vector3 teleport = thisNPC.transform.position;
				teleport.x = SendAwaySpot;
				thisNPC.transform.position = teleport;

				print("teleported NPC away so dialog cloud does not appear on screen");
			}

		
			
			// Runs when coming back from a battle to any scene other than Board.
			if(loadBattle && levelSelecterCurrentScene != board){
				//SET PLAYER X/Y
				player.transform.position = new Vector3(positionX, player.transform.position.y, player.transform.position.z);
				player.transform.position = new Vector3(player.transform.position.x, positionY, player.transform.position.z);
				// The NPC is put on the same saved point as the player.
				thisNPC.transform.position = new Vector3(positionX, thisNPC.transform.position.y, thisNPC.transform.position.z);
				thisNPC.transform.position = new Vector3(thisNPC.transform.position.x, positionY, thisNPC.transform.position.z);
				
				// Renaming this NPC first keeps Find from returning it, so the lookup can only hit
				// another object with the original name, such as the scene's fresh copy; only the
				// first match is destroyed, and the name is restored after.
				thisNPC.name = "temporaryNameWhileDeletingDuplicates";
				if(GameObject.Find(thisNPCname) != thisNPC){
					print("found a duplicate");
					
					destroyClone = GameObject.Find(thisNPCname);
					Destroy (destroyClone);
					
					print("destroyed a duplicate");
					
				}
				thisNPC.name = thisNPCname;
				
				// Clearing both flags stops the NPC from being carried or moved again on the next
				// load.
				BattleOff();
				// The kept NPC's dialogManager started before the match, so its after-match line
				// is played from here.
				dialogManagerScript = (dialogManager)GetComponent("dialogManager");
				dialogManagerScript.Start();

				// Undoes the hiding done while the Board scene was loaded.
				theRenderer.enabled = true;
				shadowNPCtheRenderer.enabled = true;
				
				if(afterBattleCanMove){
					canMove = true;
					
					print("NPC is set to move again after coming out of the battle");
				}
			}
			
			if(loadObject){
				GameObject.DontDestroyOnLoad(gameObject);
			}

		
			if(levelSelecterCurrentScene == board){
				canMove = false;
				theRenderer.enabled = false;
				print("loaded level 'Board', disabling sprite renderer and halting NPC movement");
			}


			
		}
		
	}
	
	/// <summary>
	/// Setting both flags before a scene change keeps the NPC through the load and has PreparingNPC
	/// restore its position afterwards.
	/// </summary>
	public void BattleOn () {
		
		loadBattle = true;
		loadObject = true;
		print("loaded for battle");
		
	}
	
	/// <summary>
	/// Clears both flags, so the NPC is neither kept nor repositioned on the next load.
	/// </summary>
	public void BattleOff () {
		
		loadBattle = false;
		loadObject = false;
		print("not going to load for battle");
		
	}
	
	/// <summary>
	/// Sets only loadBattle; without loadObject the NPC is not kept across the load.
	/// </summary>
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
	
	public void Update () {
		if(challenger == false){
			
			// Reruns setup in a newly loaded scene, where the old scene's level selecter is gone.
			if(levelSelecter == null){
				PreparingNPC();
			}
			// Checks the scene by name here, while PreparingNPC compares the board number; the
			// saved position stays frozen while loading for battle.
			if(loadBattle == false && Application.loadedLevelName != "Board"){
				positionX = transform.position.x;
				positionY = transform.position.y;
			}
			if(loadObject){
				GameObject.DontDestroyOnLoad(gameObject);
			}
			
			// Lower objects draw on top: y = 2.35 gives (int)(-23.5) = -23, y = -1.2 gives 12.
			theRenderer.sortingOrder = (int)(-transform.position.y * 10);
			
			randomTime -= Time.deltaTime;
			
			if(walking){
				
				animator.SetBool("walking", true);
				
				if(direction == 1){
					
					animator.SetInteger("direction", 1);
					
					gameObject.transform.position = new Vector3(
						gameObject.transform.position.x,
						gameObject.transform.position.y - speed * Time.deltaTime,
						gameObject.transform.position.z
					);
					
				}
				
				// Diagonals take two separate steps, y then x: 2 is -x -y, 4 is -x +y, 6 is +x +y,
				// 8 is +x -y; 1 is -y, 3 is -x, 5 is +y, 7 is +x.
				if(direction == 2){
					
					animator.SetInteger("direction", 2);
					
					gameObject.transform.position = new Vector3(
						gameObject.transform.position.x,
						gameObject.transform.position.y - speed * Time.deltaTime,
						gameObject.transform.position.z
					);
					
					gameObject.transform.position = new Vector3(
						gameObject.transform.position.x - speed * Time.deltaTime,
						gameObject.transform.position.y,
						gameObject.transform.position.z
					);
					
				}
				
				if(direction == 3){
					
					animator.SetInteger("direction", 3);
					
					gameObject.transform.position = new Vector3(
						gameObject.transform.position.x - speed * Time.deltaTime,
						gameObject.transform.position.y,
						gameObject.transform.position.z
					);
					
				}
				
				if(direction == 4){
					
					animator.SetInteger("direction", 4);
					
					gameObject.transform.position = new Vector3(
						gameObject.transform.position.x,
						gameObject.transform.position.y + speed * Time.deltaTime,
						gameObject.transform.position.z
					);
					
					gameObject.transform.position = new Vector3(
						gameObject.transform.position.x - speed * Time.deltaTime,
						gameObject.transform.position.y,
						gameObject.transform.position.z
					);
					
				}
				
				if(direction == 5){
					
					animator.SetInteger("direction", 5);
					
					gameObject.transform.position = new Vector3(
						gameObject.transform.position.x,
						gameObject.transform.position.y + speed * Time.deltaTime,
						gameObject.transform.position.z
					);
					
				}
				
				if(direction == 6){
					
					animator.SetInteger("direction", 6);
					
					gameObject.transform.position = new Vector3(
						gameObject.transform.position.x,
						gameObject.transform.position.y + speed * Time.deltaTime,
						gameObject.transform.position.z
					);
					
					gameObject.transform.position = new Vector3(
						gameObject.transform.position.x + speed * Time.deltaTime,
						gameObject.transform.position.y,
						gameObject.transform.position.z
					);
					
				}
				
				if(direction == 7){
					
					animator.SetInteger("direction", 7);
					
					gameObject.transform.position = new Vector3(
						gameObject.transform.position.x + speed * Time.deltaTime,
						gameObject.transform.position.y,
						gameObject.transform.position.z
					);
					
				}
				
				if(direction == 8){
					
					animator.SetInteger("direction", 8);
					
					gameObject.transform.position = new Vector3(
						gameObject.transform.position.x,
						gameObject.transform.position.y - speed * Time.deltaTime,
						gameObject.transform.position.z
					);
					
					gameObject.transform.position = new Vector3(
						gameObject.transform.position.x + speed * Time.deltaTime,
						gameObject.transform.position.y,
						gameObject.transform.position.z
					);
					
				}
				
			}
			
			if(walking == false){
				
				animator.SetBool("walking", false);
				
				gameObject.transform.position = new Vector3(
					gameObject.transform.position.x,
					gameObject.transform.position.y - standing * Time.deltaTime,
					gameObject.transform.position.z
				);
				
				gameObject.transform.position = new Vector3(
					gameObject.transform.position.x - standing * Time.deltaTime,
					gameObject.transform.position.y,
					gameObject.transform.position.z
				);
				
				// Keeps the idle facing equal to the last chosen direction.
				if(direction == 1){
					animator.SetInteger("direction", 1);
				}
				
				if(direction == 2){
					animator.SetInteger("direction", 2);
				}
				
				if(direction == 3){
					animator.SetInteger("direction", 3);
				}
				
				if(direction == 4){
					animator.SetInteger("direction", 4);
				}
				
				if(direction == 5){
					animator.SetInteger("direction", 5);
				}
				
				if(direction == 6){
					animator.SetInteger("direction", 6);
				}
				
				if(direction == 7){
					animator.SetInteger("direction", 7);
				}
				
				if(direction == 8){
					animator.SetInteger("direction", 8);
				}
				
			}
			
			// Runs once the countdown goes below zero: a 50/50 walk-or-stand choice, a new time
			// between 0.3 and 3.5 seconds and a new direction.
			if(canMove && !(randomTime >= 0)){
				walkingcalculator = UnityEngine.Random.Range(0, 2);
				if(walkingcalculator == 0){
					walking = true;
				}
				if(walkingcalculator == 1){
					walking = false;
				}
				randomTime = UnityEngine.Random.Range(0.3f, 3.5f);
				// The int Range excludes the upper bound, so 9 gives directions 1 to 8.
				direction = UnityEngine.Random.Range(1, 9);
				
			}
			
			// A frozen NPC still turns to new directions on the same timer but never walks.
			if(canMove == false && !(randomTime >= 0)){
				walking = false;
				randomTime = UnityEngine.Random.Range(0.3f, 3.5f);
				direction = UnityEngine.Random.Range(1, 9);
			}
			
			// Runs after the random choice, so talking overrides it every frame: the animator
			// faces direction 1 and stops, while the direction field keeps its value.
			if(talking){
				
				animator.SetInteger("direction", 1);
				animator.SetBool("walking", false);
				
				walking = false;
				
				gameObject.transform.position = new Vector3(
					gameObject.transform.position.x,
					gameObject.transform.position.y - standing * Time.deltaTime,
					gameObject.transform.position.z
				);
				gameObject.transform.position = new Vector3(
					gameObject.transform.position.x - standing * Time.deltaTime,
					gameObject.transform.position.y,
					gameObject.transform.position.z
				);
				
			}
			
		}
		
	}
	
}
