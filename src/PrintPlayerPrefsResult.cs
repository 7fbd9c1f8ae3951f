/*
 * Logs the saved PlayerPrefs value for each key listed in the inspector, once at start, then
 * destroys its own GameObject. The three key arrays are read in a fixed order, as string, then
 * float, then int. Keys that are missing are reported instead of read.
 */
using System;

[Serializable]
public class PrintPlayerPrefsResult : UnityEngine.MonoBehaviour
{
	public string[] keysToCheckString;
	public string[] keysToCheckFloat;
	public string[] keysToCheckInt;
	
	public void Start()
	{
		// An empty array skips its whole block, so any of the three lists can be left empty.
		if ( keysToCheckString.Length > 0 )
		{
			string[] array = keysToCheckString;
			int array_i = 0;
			int array_length = array.Length;
			while ( (array_i < array_length) )
			{
				string key = array[array_i];
				// HasKey does not check the stored type, so a key saved as another type passes
				// this test and is read with the getter of this block.
				if ( UnityEngine.PlayerPrefs.HasKey(key) )
				{
					string val = UnityEngine.PlayerPrefs.GetString(key);
					print("KEY: " + key + " = " + val);
				}
				else
				{
					print("PLAYERPREFS STRING DOES NOT EXIST: " + key);
				}
				array_i++;
				continue;
			}
		}
		
		if ( keysToCheckFloat.Length > 0 )
		{
			string[] array2 = keysToCheckFloat;
			int array2_i = 0;
			int array2_length = array2.Length;
			while ( (array2_i < array2_length) )
			{
				string key = array2[array2_i];
				if ( UnityEngine.PlayerPrefs.HasKey(key) )
				{
					float val = UnityEngine.PlayerPrefs.GetFloat(key);
					print("KEY: " + key + " = " + val);
				}
				else
				{
					print("PLAYERPREFS FLOAT DOES NOT EXIST: " + key);
				}
				array2_i++;
				continue;
			}
		}
		
		if ( keysToCheckInt.Length > 0 )
		{
			string[] array3 = keysToCheckInt;
			int array3_i = 0;
			int array3_length = array3.Length;
			while ( (array3_i < array3_length) )
			{
				string key = array3[array3_i];
				if ( UnityEngine.PlayerPrefs.HasKey(key) )
				{
					int val = UnityEngine.PlayerPrefs.GetInt(key);
					print("KEY: " + key + " = " + val);
				}
				else
				{
					print("PLAYERPREFS INT DOES NOT EXIST: " + key);
				}
				array3_i++;
				continue;
			}
		}
		// Destroying the object here means the check runs once per scene load.
		UnityEngine.Object.Destroy(gameObject);
	}
	
	public void Main()
	{}
}
