/*
 * Runs an NPC's dialog in two ways: replies to a match result when the scene starts, and
 * conversations the player starts from close by. Start copies the level-selector references and
 * the challenger flag from the sibling npcWalkRandomly component and finds the Player-tagged
 * object. If justLostMatch or justWonMatch is already set when Start runs, it plays a lose or win
 * dialog. Update, for non-challenger NPCs, uses player distance and DialogUI.ended to show the
 * message icon, fade uiFade and switch the walker's talking flag. Pressing E then plays the
 * dialogToTrigger slot whose number equals dialogCount, which only DialogueCounter changes.
 */
using UnityEngine;

[System.Serializable]
public class dialogManager : MonoBehaviour {
	/// <summary>
	/// Set to this component's own GameObject in Start; every later npcWalkRandomly lookup goes
	/// through it.
	/// </summary>
	public GameObject thisNPC;
	public string thisOpponentName;
	public string oneLiner;
	public string round3WinLine;
	public string round5WinLine;
	public string round7WinLine;
	public string round3LoseLine;
	public string round5LoseLine;
	public string round7LoseLine;
	public string aboutToWin;
	public string aboutToLose;
	public string winThreeInARowLine;
	public string loseThreeInARowLine;
	public string scoreScreenWinLine;
	public string scoreScreenLoseLine;
	public Sprite portraitHappyBattle;
	public Sprite portraitUpsetBattle;
	public Sprite portraitHappyScore;
	public Sprite portraitUpsetScore;
	/// <summary>
	/// Copies the last value written to npcWalkRandomly.talking, because each write uses a chained
	/// assignment.
	/// </summary>
	public bool isTalkingScript;
	public Transform player; // to store our Player's position
	public bool canTriggerDialog;
	/// <summary>
	/// Rises by deltaTime * 3 while a dialog is available and falls by the same rate when the
	/// player is out of range. The bound is checked before each step, so one step can pass it: at
	/// 0.98 with deltaTime 0.02 it becomes 1.04.
	/// </summary>
	public float uiFade;
	/// <summary>
	/// Distance in world units between this NPC and the player, compared with &lt;=, so a distance
	/// of exactly 1 still counts as in range.
	/// </summary>
	public float proximity = 1;
	public GameObject levelSelecterAttached;
	public levelScript levelSelecterScriptAttached;
	/// <summary>
	/// Copied from the walker in Start and again every Update for non-challengers; a value of 2
	/// turns off all proximity and key handling.
	/// </summary>
	public int levelSelecterCurrentSceneAttached;
	public npcWalkRandomly NPCwalkRandomlyScript;
	/// <summary>
	/// Slot 0 in both modes; when multipleWinAndLoseDialogs is off, these two are the only result
	/// dialogs played.
	/// </summary>
	public DialogController dialogToTriggerWin0;
	public DialogController dialogToTriggerLose0;
	/// <summary>
	/// Played in multiple mode when the slot for the current count is null; the count is not
	/// advanced then, so later results at that count play the final dialog again.
	/// </summary>
	public DialogController dialogToTriggerWinFinal;
	public DialogController dialogToTriggerLoseFinal;
	// backup for more dialogs
	public DialogController dialogToTriggerWin1;
	public DialogController dialogToTriggerWin2;
	public DialogController dialogToTriggerWin3;
	public DialogController dialogToTriggerWin4;
	public DialogController dialogToTriggerWin5;
	public DialogController dialogToTriggerWin6;
	public DialogController dialogToTriggerWin7;
	public DialogController dialogToTriggerWin8;
	public DialogController dialogToTriggerWin9;
	public DialogController dialogToTriggerWin10;
	public DialogController dialogToTriggerLose1;
	public DialogController dialogToTriggerLose2;
	public DialogController dialogToTriggerLose3;
	public DialogController dialogToTriggerLose4;
	public DialogController dialogToTriggerLose5;
	public DialogController dialogToTriggerLose6;
	public DialogController dialogToTriggerLose7;
	public DialogController dialogToTriggerLose8;
	public DialogController dialogToTriggerLose9;
	public DialogController dialogToTriggerLose10;
	// more dialogs
	public bool multipleWinAndLoseDialogs;
	/// <summary>
	/// Played on E according to dialogCount; only the slot whose number equals dialogCount can
	/// play.
	/// </summary>
	public DialogController dialogToTrigger0; // chosen from inspector
	public DialogController dialogToTrigger1;
	public DialogController dialogToTrigger2;
	public DialogController dialogToTrigger3;
	public DialogController dialogToTrigger4;
	public DialogController dialogToTrigger5;
	public DialogController dialogToTrigger6;
	public DialogController dialogToTrigger7;
	public DialogController dialogToTrigger8;
	public DialogController dialogToTrigger9;
	public DialogController dialogToTrigger10;
	/// <summary>
	/// Kept between 0 and 10 by DialogueCounter.
	/// </summary>
	public int dialogCount = 0;
	public GameObject messageIcon;
	/// <summary>
	/// lostMatch and wonMatch record the result that Start handled; justLostMatch and justWonMatch
	/// are the inputs Start reads.
	/// </summary>
	public bool lostMatch;
	public bool justLostMatch;
	public bool wonMatch;
	public bool justWonMatch;
	/// <summary>
	/// Index of the next numbered win or lose slot; it goes up only when that slot's controller is
	/// assigned and played.
	/// </summary>
	public int winCount = 0;
	public int loseCount = 0;
	/// <summary>
	/// Read once in Start; while true, Update skips everything, so the message icon is never
	/// changed after Start.
	/// </summary>
	public bool challengerActive;

	/// <summary>
	/// Adds one unless the count is already 10: 9 becomes 10, and 10 stays 10, so the highest slot
	/// repeats from then on.
	/// </summary>
	public virtual void  DialogueCounter (){
		if (dialogCount != 10 ) {
			dialogCount ++;
			print ("dialog counter +1");
		}
	}

	/// <summary>
	/// Called after each result in multiple mode, whichever controller played.
	/// </summary>
	public virtual void  RemoveJustLostMatch (){
		justLostMatch = false;
	}

	public virtual void  RemoveJustWonMatch (){
		justWonMatch = false;
	}

	/// <summary>
	/// Plays the shared fallback when the numbered lose slot for the current count is empty.
	/// </summary>
	public virtual void  FinalDialogLose (){
		dialogToTriggerLoseFinal.Play ();
	}

	public virtual void  FinalDialogWin (){
		dialogToTriggerWinFinal.Play ();
	}

	public virtual void  Start (){
		thisNPC = this.gameObject;
		// Start and Update both use this walker reference, so the component must be on the same
		// GameObject.
		NPCwalkRandomlyScript = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
		levelSelecterAttached = NPCwalkRandomlyScript.levelSelecter;
		levelSelecterScriptAttached = NPCwalkRandomlyScript.levelSelecterScript;
		levelSelecterCurrentSceneAttached = NPCwalkRandomlyScript.levelSelecterCurrentScene;
		challengerActive = NPCwalkRandomlyScript.challenger;
		// Hides the icon at start for non-challengers; Update shows it again once the player is in
		// range.
		if (!challengerActive)
			messageIcon.SetActive (false);

		// to find with tag because sometimes these don't exist on startup depending on scene
		if (GameObject.FindWithTag ("Player") != null)
			player = GameObject.FindWithTag ("Player").transform;

		// this is to support one single win and one single lose dialog
		if (!multipleWinAndLoseDialogs) {
			// Single mode: the loss is checked before the win, so if both flags are set both
			// dialogs Play, lose first.
			if (justLostMatch == true) {
				lostMatch = true;
				wonMatch = false;
				dialogToTriggerLose0.Play ();
				// turn off talking so the NPC won't get distracted while lines are playing
				npcWalkRandomly temp0 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
				// Sets the walker's talking to false and stores the same value in isTalkingScript.
				isTalkingScript = temp0.talking = false;
			}

			if (justWonMatch == true) {
				wonMatch = true;
				dialogToTriggerWin0.Play ();
				// turn off talking so the NPC won't get distracted while lines are playing
				npcWalkRandomly temp1 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
				isTalkingScript = temp1.talking = false;
			}
		} else if (multipleWinAndLoseDialogs == true) {
			// else split off to multiple win and lose phrases 
			if (justLostMatch == true) {
				lostMatch = true;
				// Example: with loseCount 0 and Lose0 assigned, loseCount becomes 1 and Lose0
				// plays; at the next loss Lose1 plays, or FinalDialogLose if Lose1 is null, with
				// loseCount left at 1.
				if (loseCount == 0) {
					if (dialogToTriggerLose0 != null) {
						loseCount ++;
						dialogToTriggerLose0.Play ();
					} else {
						FinalDialogLose ();
					}
					// The input flag is cleared after the dialog is chosen, whatever controller
					// played.
					RemoveJustLostMatch ();
					npcWalkRandomly temp2 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
					isTalkingScript = temp2.talking = false;
				}

				else if (loseCount == 1) {
					if (dialogToTriggerLose1 != null) {
						loseCount ++;
						dialogToTriggerLose1.Play ();
					} else {
						FinalDialogLose ();
					}
					RemoveJustLostMatch ();
					npcWalkRandomly temp3 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
					isTalkingScript = temp3.talking = false;
				}
				
				else if (loseCount == 2) {
					if (dialogToTriggerLose2 != null) {
						loseCount ++;
						dialogToTriggerLose2.Play ();
					} else {
						FinalDialogLose ();
					}
					RemoveJustLostMatch ();
					npcWalkRandomly temp4 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
					isTalkingScript = temp4.talking = false;
				}

				else if (loseCount == 3) {
					if (dialogToTriggerLose3 != null) {
						loseCount ++;
						dialogToTriggerLose3.Play ();
					} else {
						FinalDialogLose ();
					}
					RemoveJustLostMatch ();
					npcWalkRandomly temp5 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
					isTalkingScript = temp5.talking = false;
				}
				
				else if (loseCount == 4) {
					if (dialogToTriggerLose4 != null) {
						loseCount ++;
						dialogToTriggerLose4.Play ();
					} else {
						FinalDialogLose ();
					}
					RemoveJustLostMatch ();
					npcWalkRandomly temp6 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
					isTalkingScript = temp6.talking = false;
				}

				else if (loseCount == 5) {
					if (dialogToTriggerLose5 != null) {
						loseCount ++;
						dialogToTriggerLose5.Play ();
					} else {
						FinalDialogLose ();
					}
					RemoveJustLostMatch ();
					npcWalkRandomly temp7 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
					isTalkingScript = temp7.talking = false;
				}

				else if (loseCount == 6) {
					if (dialogToTriggerLose6 != null) {
						loseCount ++;
						dialogToTriggerLose6.Play ();
					} else {
						FinalDialogLose ();
					}
					RemoveJustLostMatch ();
					npcWalkRandomly temp8 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
					isTalkingScript = temp8.talking = false;
				}

				else if (loseCount == 7) {
					if (dialogToTriggerLose7 != null) {
						loseCount ++;
						dialogToTriggerLose7.Play ();
					} else {
						FinalDialogLose ();
					}
					RemoveJustLostMatch ();
					npcWalkRandomly temp9 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
					isTalkingScript = temp9.talking = false;
				}

				else if (loseCount == 8) {
					if (dialogToTriggerLose8 != null) {
						loseCount ++;
						dialogToTriggerLose8.Play ();
					} else {
						FinalDialogLose ();
					}
					RemoveJustLostMatch ();
					npcWalkRandomly temp10 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
					isTalkingScript = temp10.talking = false;
				}

				else if (loseCount == 9) {
					if (dialogToTriggerLose9 != null) {
						loseCount ++;
						dialogToTriggerLose9.Play ();
					} else {
						FinalDialogLose ();
					}
					RemoveJustLostMatch ();
					npcWalkRandomly temp11 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
					isTalkingScript = temp11.talking = false;
				}

				else if (loseCount == 10) {
					if (dialogToTriggerLose10 != null) {
						loseCount ++;
						dialogToTriggerLose10.Play ();
					} else {
						FinalDialogLose ();
					}
					RemoveJustLostMatch ();
					npcWalkRandomly temp12 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
					isTalkingScript = temp12.talking = false;
				}
			}
			
			// Checked on its own after the lose handling, so a scene with both flags set gets both
			// dialogs.
			if (justWonMatch == true) {
					wonMatch = true;
					// Same stepping as the lose series: winCount 2 with Win2 assigned plays Win2
					// and becomes 3; with Win2 null, FinalDialogWin plays and winCount stays 2.
					if (winCount == 0) {
						if (dialogToTriggerWin0 != null) {
							winCount ++;
							dialogToTriggerWin0.Play ();
						} else {
							FinalDialogWin ();
						}
						RemoveJustWonMatch ();
						npcWalkRandomly temp13 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
						isTalkingScript = temp13.talking = false;
					}
					
					else if (winCount == 1) {
						if (dialogToTriggerWin1 != null) {
							winCount ++;
							dialogToTriggerWin1.Play ();
						} else {
							FinalDialogWin ();
						}
						RemoveJustWonMatch ();
						npcWalkRandomly temp14 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
						isTalkingScript = temp14.talking = false;
					}
					
					else if (winCount == 2) {
						if (dialogToTriggerWin2 != null) {
							winCount ++;
							dialogToTriggerWin2.Play ();
						} else {
							FinalDialogWin ();
						}
						RemoveJustWonMatch ();
						npcWalkRandomly temp15 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
						isTalkingScript = temp15.talking = false;
					}
					
					else if (winCount == 3) {
						if (dialogToTriggerWin3 != null) {
							winCount ++;
							dialogToTriggerWin3.Play ();
						} else {
							FinalDialogWin ();
						}
						RemoveJustWonMatch ();
						npcWalkRandomly temp16 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
						isTalkingScript = temp16.talking = false;
					}
					
					else if (winCount == 4) {
						if (dialogToTriggerWin4 != null) {
							winCount ++;
							dialogToTriggerWin4.Play ();
						} else {
							FinalDialogWin ();
						}
						RemoveJustWonMatch ();
						npcWalkRandomly temp17 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
						isTalkingScript = temp17.talking = false;
					}
					
					else if (winCount == 5) {
						if (dialogToTriggerWin5 != null) {
							winCount ++;
							dialogToTriggerWin5.Play ();
						} else {
							FinalDialogWin ();
						}
						RemoveJustWonMatch ();
						npcWalkRandomly temp18 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
						isTalkingScript = temp18.talking = false;
					}
					
					else if (winCount == 6) {
						if (dialogToTriggerWin6 != null) {
							winCount ++;
							dialogToTriggerWin6.Play ();
						} else {
							FinalDialogWin ();
						}
						RemoveJustWonMatch ();
						npcWalkRandomly temp19 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
						isTalkingScript = temp19.talking = false;
					}
					
					else if (winCount == 7) {
						if (dialogToTriggerWin7 != null) {
							winCount ++;
							dialogToTriggerWin7.Play ();
						} else {
							FinalDialogWin ();
						}
						RemoveJustWonMatch ();
						npcWalkRandomly temp20 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
						isTalkingScript = temp20.talking = false;
					}
					
					else if (winCount == 8) {
						if (dialogToTriggerWin8 != null) {
							winCount ++;
							dialogToTriggerWin8.Play ();
						} else {
							FinalDialogWin ();
						}
						RemoveJustWonMatch ();
						npcWalkRandomly temp21 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
						isTalkingScript = temp21.talking = false;
					}
					
					else if (winCount == 9) {
						if (dialogToTriggerWin9 != null) {
							winCount ++;
							dialogToTriggerWin9.Play ();
						} else {
							FinalDialogWin ();
						}
						RemoveJustWonMatch ();
						npcWalkRandomly temp22 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
						isTalkingScript = temp22.talking = false;
					}
					
					else if (winCount == 10) {
						if (dialogToTriggerWin10 != null) {
							winCount ++;
							dialogToTriggerWin10.Play ();
						} else {
							FinalDialogWin ();
						}
						RemoveJustWonMatch ();
						npcWalkRandomly temp23 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
						isTalkingScript = temp23.talking = false;
					}
			}
		}
	}

	// UPDATE for proximity app
	public virtual void  Update (){
		// Challenger NPCs skip all proximity, icon and key handling.
		if (!challengerActive) {
			if (NPCwalkRandomlyScript.levelSelecter == null) {} // this is to fill in the script if not filled in
			// Updated every frame so that changes the walker makes to its level selector appear
			// here.
			levelSelecterAttached = NPCwalkRandomlyScript.levelSelecter;
			levelSelecterScriptAttached = NPCwalkRandomlyScript.levelSelecterScript;
			levelSelecterCurrentSceneAttached = NPCwalkRandomlyScript.levelSelecterCurrentScene;
			// levelSelecterCurrentScene != 2 --> don't load this if it's in a grid map scene (v2.029)
			if (player != null  && levelSelecterCurrentSceneAttached != 2) {
				// Dialog can start only when no dialog is running and the player is within
				// proximity: with proximity 1, a distance of 0.8 passes and 1.2 does not.
				if (DialogUI.ended && Vector3.Distance (this.transform.position, player.position) <= proximity) {
						canTriggerDialog = true;
						npcWalkRandomly temp24 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
						isTalkingScript = temp24.talking = false;
						// turn off talking so the NPC won't get distracted while lines are playing
						messageIcon.SetActive (true);
						if (uiFade < 1) {
							uiFade += Time.deltaTime * 3;
						}
				} else { 
					// In range while a dialog is running: the icon is hidden and the walker's
					// talking flag is set to true.
					if (Vector3.Distance (this.transform.position, player.position) <= proximity) {
						canTriggerDialog = false;
						messageIcon.SetActive (false);
						npcWalkRandomly temp25 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
						isTalkingScript = temp25.talking = true;
					} else { canTriggerDialog = false;
						if (uiFade > 0) {
							messageIcon.SetActive (false);
							uiFade -= Time.deltaTime * 3;
						}
					}
				}

				// GetKeyDown fires only in the frame the key goes down, so a key still held when a
				// dialog ends does not start the next one.
				if (canTriggerDialog && DialogUI.ended) {
					// multi dialog thing
					if (Input.GetKeyDown ("e")) {
						// The checks run from 10 down to 0, but each needs dialogCount to match,
						// so at most one can pass. If the matching slot is null nothing plays:
						// with dialogCount 3 and dialogToTrigger3 null, no branch runs.
						if (dialogToTrigger10 != null && dialogCount == 10) {
							dialogToTrigger10.Play ();
							npcWalkRandomly temp27 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
							isTalkingScript = temp27.talking = false;
							print ("playing dialog 10");
						} else if (dialogToTrigger9 != null && dialogCount == 9) {
							dialogToTrigger9.Play ();
							npcWalkRandomly temp28 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
							isTalkingScript = temp28.talking = false;
							print ("playing dialog 9");
						} else if (dialogToTrigger8 != null && dialogCount == 8) {
							dialogToTrigger8.Play ();
							npcWalkRandomly temp29 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
							isTalkingScript = temp29.talking = false;
							print ("playing dialog 8");
						} else if (dialogToTrigger7 != null && dialogCount == 7) {
							dialogToTrigger7.Play ();
							npcWalkRandomly temp30 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
							isTalkingScript = temp30.talking = false;
							print ("playing dialog 7");
						} else if (dialogToTrigger6 != null && dialogCount == 6) {
							dialogToTrigger6.Play ();
							npcWalkRandomly temp31 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
							isTalkingScript = temp31.talking = false;
							print ("playing dialog 6");
						} else if (dialogToTrigger5 != null && dialogCount == 5) {
							dialogToTrigger5.Play ();
							npcWalkRandomly temp32 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
							isTalkingScript = temp32.talking = false;
							print ("playing dialog 5");
						} else if (dialogToTrigger4 != null && dialogCount == 4) {
							dialogToTrigger4.Play ();
							npcWalkRandomly temp33 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
							isTalkingScript = temp33.talking = false;
							print ("playing dialog 4");
						} else if (dialogToTrigger3 != null && dialogCount == 3) {
							dialogToTrigger3.Play ();
							npcWalkRandomly temp34 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
							isTalkingScript = temp34.talking = false;
							print ("playing dialog 3");
						} else if (dialogToTrigger2 != null && dialogCount == 2) {
							dialogToTrigger2.Play ();
							npcWalkRandomly temp35 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
							isTalkingScript = temp35.talking = false;
							print ("playing dialog 2");
						} else if (dialogToTrigger1 != null && dialogCount == 1) {
							dialogToTrigger1.Play ();
							npcWalkRandomly temp36 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
							isTalkingScript = temp36.talking = false;
							print ("playing dialog 1");
						} else if (dialogToTrigger0 != null && dialogCount == 0) {
							dialogToTrigger0.Play ();
							npcWalkRandomly temp37 = (npcWalkRandomly)thisNPC.GetComponent (typeof(npcWalkRandomly));
							isTalkingScript = temp37.talking = false;
							print ("playing dialog 0");	
						}	
					}
				}
			}
		}

	}

	public virtual void  Main (){}
}
