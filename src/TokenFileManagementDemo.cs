/*
 * Runs an on-screen demo for DialogUI token save slots. Start selects slot 1. OnGUI then draws
 * three rows of buttons once DialogUI.ended is true. The rows pick a slot prefix, open dialogs
 * that set token values, and open dialogs that save, load or delete the tokens. In the editor a
 * fourth row calls the file functions directly. currentSaveSlot is only the label shown to the
 * user. Each button sets it together with the prefix.
 */
using System;

[Serializable]
public class TokenFileManagementDemo : UnityEngine.MonoBehaviour
{
	public string currentSaveSlot = "SAVE SLOT 1";
	public UnityEngine.GameObject set123;
	public UnityEngine.GameObject setABC;
	public UnityEngine.GameObject setXYZ;
	public UnityEngine.GameObject save;
	public UnityEngine.GameObject load;
	public UnityEngine.GameObject delete;
	
	public void Start()
	{
		// This matches the default currentSaveSlot label, so what is shown agrees with the active
		// prefix until a slot button is pressed.
		DialogUI.API_SetTokenSavePrefix("SAVE SLOT 1");
	}
	
	public void OnGUI()
	{
		// The whole panel is drawn only while DialogUI.ended is true, so it is hidden while a
		// dialog is running.
		if ( (((typeof(DialogUI) as object) == (null as object)) == false) && DialogUI.ended )
		{
			//1
			UnityEngine.GUILayout.Label(" 1) Set Save Slot - Current Save Prefix = " + currentSaveSlot);
			UnityEngine.GUILayout.BeginHorizontal();
			// Each slot button sets the DialogUI prefix and the shown label together, so the two
			// stay in step.
			if ( UnityEngine.GUILayout.Button("Save Slot 1") )
			{
				DialogUI.API_SetTokenSavePrefix("SAVE SLOT 1");
				currentSaveSlot = "SAVE SLOT 1";
			}
			if ( UnityEngine.GUILayout.Button("Save Slot 2") )
			{
				DialogUI.API_SetTokenSavePrefix("SAVE SLOT 2");
				currentSaveSlot = "SAVE SLOT 2";
			}
			if ( UnityEngine.GUILayout.Button("Save Slot 3") )
			{
				DialogUI.API_SetTokenSavePrefix("SAVE SLOT 3");
				currentSaveSlot = "SAVE SLOT 3";
			}
			UnityEngine.GUILayout.EndHorizontal();
			
			UnityEngine.GUILayout.Space(32f);
			
			//2
			UnityEngine.GUILayout.Label(" 2) Apply Values To Tokens:");
			UnityEngine.GUILayout.BeginHorizontal();
			// A button whose dialog object is not assigned does nothing when clicked.
			if ( UnityEngine.GUILayout.Button("Set Tokens To 123") )
			{
				if ( set123 != null )
				{
					DialogUI.API_CreateDialogNow(set123);
				}
			}
			if ( UnityEngine.GUILayout.Button("Set Tokens To ABC") )
			{
				if ( setABC != null )
				{
					DialogUI.API_CreateDialogNow(setABC);
				}
			}
			if ( UnityEngine.GUILayout.Button("Set Tokens To XYZ") )
			{
				if ( setXYZ != null )
				{
					DialogUI.API_CreateDialogNow(setXYZ);
				}
			}
			UnityEngine.GUILayout.EndHorizontal();
			
			UnityEngine.GUILayout.Space(32f);
			
			//3
			UnityEngine.GUILayout.Label(" 3) File Management (Using Dialogs)");
			UnityEngine.GUILayout.BeginHorizontal();
			// These buttons act through dialog objects, while the editor-only row below calls the
			// DialogUI file functions directly.
			if ( UnityEngine.GUILayout.Button("Save Tokens To Slot") )
			{
				if ( save != null )
				{
					DialogUI.API_CreateDialogNow(save);
				}
			}
			if ( UnityEngine.GUILayout.Button("Load Tokens From Slot") )
			{
				if ( load != null )
				{
					DialogUI.API_CreateDialogNow(load);
				}
			}
			if ( UnityEngine.GUILayout.Button("Delete Tokens From Slot") )
			{
				if ( delete != null )
				{
					DialogUI.API_CreateDialogNow(delete);
				}
			}
			UnityEngine.GUILayout.EndHorizontal();
			
			UnityEngine.GUILayout.Space(32f);
			
			// The direct API buttons are shown only when running in the editor. Each one logs the
			// current slot label first.
			if ( UnityEngine.Application.isEditor )
			{
				//3
				UnityEngine.GUILayout.Label(" 3) File Management (Using The API)");
				UnityEngine.GUILayout.BeginHorizontal();
				if ( UnityEngine.GUILayout.Button("Save Tokens To Slot") )
				{
					UnityEngine.Debug.Log("Saving Tokens To Slot: " + currentSaveSlot);
					DialogUI.API_SaveTokensToDisk();
				}
				if ( UnityEngine.GUILayout.Button("Load Tokens From Slot") )
				{
					UnityEngine.Debug.Log("Loading Tokens From Slot: " + currentSaveSlot);
					DialogUI.API_LoadTokensFromDisk();
				}
				if ( UnityEngine.GUILayout.Button("Delete Tokens From Slot") )
				{
					UnityEngine.Debug.Log("Deleting Tokens From Slot: " + currentSaveSlot);
					DialogUI.API_DeleteTokensFromDisk();
				}
				UnityEngine.GUILayout.EndHorizontal();
			}
		}
	}
	
	public void Main()
	{}
}
