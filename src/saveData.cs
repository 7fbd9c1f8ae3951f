/*
 * Shows a level-select menu from saved progress. Awake writes the object's transform to LSSave.txt
 * and reads it back, and in any scene not named Board it copies currentLevel from the levelScript
 * on the object tagged LevelSelecter into levelNumber. Start runs only when a StartWindow object
 * exists: it looks up each challenger entry named 01 to 13 that is present, with its three stars,
 * score label, lock icon and button, then calls ArcadeMode. ArcadeMode reads each found entry's
 * unlock flag, star count and high score from tags in myLSFile.txt, then sets which stars show,
 * hides the lock, enables the button and writes the score text. Start's lookups must finish before
 * ArcadeMode runs, because ArcadeMode uses the references they fill.
 */
using UnityEngine;

/// <summary>
/// Component holding scene references and loaded progress for the menu. Every field is public, so
/// it can be set in the Inspector, but Start overwrites the challenger references whenever it finds
/// their objects.
/// </summary>
[System.Serializable]
public class saveData : MonoBehaviour 
{

	/// <summary>
	/// Object tagged LevelSelecter, found in Awake. In any scene but Board it must exist, because
	/// its component is read straight after the lookup.
	/// </summary>
	public GameObject levelLocator;
	
	/// <summary>
	/// levelScript component read from levelLocator. The cast gives null if that object has no such
	/// component, and Awake then reads currentLevel through it with no null check.
	/// </summary>
	public levelScript levelSelected;
	/// <summary>
	/// Set in Awake from levelSelected.currentLevel. In the Board scene Awake skips this, so the
	/// field keeps its serialized or default value of 0.
	/// </summary>
	public int levelNumber;
	public string thisPlayerName = "";
	
	//arcade challenge 1
	public string arcadeHighScoreText = "Total Score: ";
	/// <summary>
	/// Assigned the StartWindow object in Start. Whether that object exists decides whether the
	/// challenger lookups and ArcadeMode run at all.
	/// </summary>
	public GameObject arcadeMode;
	/// <summary>
	/// Root object named 01 for the first challenger. The fields below it hold its children, found
	/// by path in Start (three stars, the TotalScore label, the Lock icon and the Button), plus the
	/// unlock flag, star count and high score that ArcadeMode loads for it. The groups for 02 to 13
	/// use the same layout.
	/// </summary>
	public GameObject challenger01;
	public GameObject challenger01Star1;
	public GameObject challenger01Star2;
	public GameObject challenger01Star3;
	public GameObject challenger01HighScoreLabel;
	/// <summary>
	/// UILabel on the TotalScore child. ArcadeMode sets its text to arcadeHighScoreText followed by
	/// the score.
	/// </summary>
	public UILabel challenger01HighScoreLabelScript;
	/// <summary>
	/// Decimal text of challenger01HighScoreInt. ArcadeMode rebuilds it each time it shows the
	/// score.
	/// </summary>
	public string challenger01HighScoreString;
	public GameObject challenger01Lock;
	public GameObject challenger01Button;
	/// <summary>
	/// UIButton on the Button child. ArcadeMode sets isEnabled to true when the challenger is
	/// unlocked and never sets it to false.
	/// </summary>
	public UIButton challenger01ButtonScript;
	/// <summary>
	/// Loaded from the challenger01UnlockedSave tag. While it is false the stars are hidden, and
	/// the lock and button keep whatever state the scene gave them.
	/// </summary>
	public bool challenger01Unlocked;
	/// <summary>
	/// Saved star count. ArcadeMode shows none for 0 or less, one or two for 1 or 2, and three for
	/// any count of 3 or more.
	/// </summary>
	public int challenger01Stars;
	/// <summary>
	/// Saved high score. Only values of 0 or more are written to the label.
	/// </summary>
	public int challenger01HighScoreInt;
	
	//arcade challenge 2
	public GameObject challenger02;
	public GameObject challenger02Star1;
	public GameObject challenger02Star2;
	public GameObject challenger02Star3;
	public GameObject challenger02HighScoreLabel;
	public UILabel challenger02HighScoreLabelScript;
	public string challenger02HighScoreString;
	public GameObject challenger02Lock;
	public GameObject challenger02Button;
	public UIButton challenger02ButtonScript;
	/// <summary>
	/// Same role as challenger01Unlocked, but read from the challenger02UnlockedSave tag.
	/// ArcadeMode writes no default for this tag, so the flag stays false until a saved true
	/// exists.
	/// </summary>
	public bool challenger02Unlocked;
	public int challenger02Stars;
	public int challenger02HighScoreInt;
	
	//arcade challenge 3
	public GameObject challenger03;
	public GameObject challenger03Star1;
	public GameObject challenger03Star2;
	public GameObject challenger03Star3;
	public GameObject challenger03HighScoreLabel;
	public UILabel challenger03HighScoreLabelScript;
	public string challenger03HighScoreString;
	public GameObject challenger03Lock;
	public GameObject challenger03Button;
	public UIButton challenger03ButtonScript;
	/// <summary>
	/// Each group's flag, stars and score are only ever read from the tag named after that group's
	/// number; no group reads another's entries.
	/// </summary>
	public bool challenger03Unlocked;
	public int challenger03Stars;
	public int challenger03HighScoreInt;
	
	//arcade challenge 4
	public GameObject challenger04;
	public GameObject challenger04Star1;
	public GameObject challenger04Star2;
	public GameObject challenger04Star3;
	public GameObject challenger04HighScoreLabel;
	public UILabel challenger04HighScoreLabelScript;
	public string challenger04HighScoreString;
	public GameObject challenger04Lock;
	public GameObject challenger04Button;
	public UIButton challenger04ButtonScript;
	public bool challenger04Unlocked;
	public int challenger04Stars;
	public int challenger04HighScoreInt;
	
	//arcade challenge 5
	public GameObject challenger05;
	public GameObject challenger05Star1;
	public GameObject challenger05Star2;
	public GameObject challenger05Star3;
	public GameObject challenger05HighScoreLabel;
	public UILabel challenger05HighScoreLabelScript;
	public string challenger05HighScoreString;
	public GameObject challenger05Lock;
	public GameObject challenger05Button;
	public UIButton challenger05ButtonScript;
	public bool challenger05Unlocked;
	public int challenger05Stars;
	public int challenger05HighScoreInt;
	
	//arcade challenge 6
	public GameObject challenger06;
	public GameObject challenger06Star1;
	public GameObject challenger06Star2;
	public GameObject challenger06Star3;
	public GameObject challenger06HighScoreLabel;
	public UILabel challenger06HighScoreLabelScript;
	public string challenger06HighScoreString;
	public GameObject challenger06Lock;
	public GameObject challenger06Button;
	public UIButton challenger06ButtonScript;
	public bool challenger06Unlocked;
	public int challenger06Stars;
	public int challenger06HighScoreInt;
	
	//arcade challenge 7
	public GameObject challenger07;
	public GameObject challenger07Star1;
	public GameObject challenger07Star2;
	public GameObject challenger07Star3;
	public GameObject challenger07HighScoreLabel;
	public UILabel challenger07HighScoreLabelScript;
	public string challenger07HighScoreString;
	public GameObject challenger07Lock;
	public GameObject challenger07Button;
	public UIButton challenger07ButtonScript;
	public bool challenger07Unlocked;
	public int challenger07Stars;
	public int challenger07HighScoreInt;
	
	//arcade challenge 8
	public GameObject challenger08;
	public GameObject challenger08Star1;
	public GameObject challenger08Star2;
	public GameObject challenger08Star3;
	public GameObject challenger08HighScoreLabel;
	public UILabel challenger08HighScoreLabelScript;
	public string challenger08HighScoreString;
	public GameObject challenger08Lock;
	public GameObject challenger08Button;
	public UIButton challenger08ButtonScript;
	public bool challenger08Unlocked;
	public int challenger08Stars;
	public int challenger08HighScoreInt;
	
	//arcade challenge 9
	public GameObject challenger09;
	public GameObject challenger09Star1;
	public GameObject challenger09Star2;
	public GameObject challenger09Star3;
	public GameObject challenger09HighScoreLabel;
	public UILabel challenger09HighScoreLabelScript;
	public string challenger09HighScoreString;
	public GameObject challenger09Lock;
	public GameObject challenger09Button;
	public UIButton challenger09ButtonScript;
	public bool challenger09Unlocked;
	public int challenger09Stars;
	public int challenger09HighScoreInt;
	
	//arcade challenge 10
	public GameObject challenger10;
	public GameObject challenger10Star1;
	public GameObject challenger10Star2;
	public GameObject challenger10Star3;
	public GameObject challenger10HighScoreLabel;
	public UILabel challenger10HighScoreLabelScript;
	public string challenger10HighScoreString;
	public GameObject challenger10Lock;
	public GameObject challenger10Button;
	public UIButton challenger10ButtonScript;
	public bool challenger10Unlocked;
	public int challenger10Stars;
	public int challenger10HighScoreInt;
	
	//arcade challenge 11
	public GameObject challenger11;
	public GameObject challenger11Star1;
	public GameObject challenger11Star2;
	public GameObject challenger11Star3;
	public GameObject challenger11HighScoreLabel;
	public UILabel challenger11HighScoreLabelScript;
	public string challenger11HighScoreString;
	public GameObject challenger11Lock;
	public GameObject challenger11Button;
	public UIButton challenger11ButtonScript;
	public bool challenger11Unlocked;
	public int challenger11Stars;
	public int challenger11HighScoreInt;
	
	//arcade challenge 12
	public GameObject challenger12;
	public GameObject challenger12Star1;
	public GameObject challenger12Star2;
	public GameObject challenger12Star3;
	public GameObject challenger12HighScoreLabel;
	public UILabel challenger12HighScoreLabelScript;
	public string challenger12HighScoreString;
	public GameObject challenger12Lock;
	public GameObject challenger12Button;
	public UIButton challenger12ButtonScript;
	public bool challenger12Unlocked;
	public int challenger12Stars;
	public int challenger12HighScoreInt;
	
	//arcade challenge 13
	public GameObject challenger13;
	public GameObject challenger13Star1;
	public GameObject challenger13Star2;
	public GameObject challenger13Star3;
	public GameObject challenger13HighScoreLabel;
	public UILabel challenger13HighScoreLabelScript;
	public string challenger13HighScoreString;
	public GameObject challenger13Lock;
	public GameObject challenger13Button;
	public UIButton challenger13ButtonScript;
	public bool challenger13Unlocked;
	public int challenger13Stars;
	public int challenger13HighScoreInt;
	
	
	// Use this for initialization
	public virtual void Awake () 
	{
		//saves and restores the transform
		ES2.Save(transform, "LSSave.txt");
		// Reads the file just written back into the same transform. With nothing writing
		// LSSave.txt in between, position, rotation and scale come back as they were saved a
		// moment earlier.
		ES2.Load("LSSave.txt", transform);
		
		//prev level scoring
		if(Application.loadedLevelName == "Board")
		{
			// The Board scene skips the selector lookup entirely, so levelLocator, levelSelected
			// and levelNumber stay as they were and only a console message is printed.
			print("not gathering level information");
		}
		else
		{

		// FindWithTag returns one active object with this tag, or null. The next line dereferences
		// the result, so every scene other than Board needs an active object tagged LevelSelecter
		// when Awake runs.
		levelLocator = GameObject.FindWithTag("LevelSelecter");
		// The string form of GetComponent returns a plain Component, hence the cast. A null result
		// here leaves levelSelected null when currentLevel is read on the next statement.
		levelSelected = (levelScript)levelLocator.GetComponent("levelScript");
		
		//assigns the level we have just played
		levelNumber = levelSelected.currentLevel;
		}
	}
	
	/// <summary>
	/// Runs after Awake. It fills references only for the challenger entries it finds, then calls
	/// ArcadeMode once. If there is no StartWindow, nothing here happens at all.
	/// </summary>
	public virtual void Start () 
	{

		// GameObject.Find returns only active objects. A StartWindow that is inactive when Start
		// runs counts as absent, so no lookups happen and ArcadeMode is not called.
		if(GameObject.Find("StartWindow")!=null)
		{
			//find "StartWindow"
			arcadeMode = GameObject.Find("StartWindow");
			
			// Each entry is optional. A missing 01 leaves every challenger01 reference null, and
			// ArcadeMode repeats the same Find check, so it skips that entry too. The two checks
			// must keep the same names or ArcadeMode will use null fields.
			if(GameObject.Find("01") != null)
			{
			//CHALLENGER 01
			challenger01 = GameObject.Find("01");
			
			//finds the star game objects
			challenger01Star1 = GameObject.Find("01/Stars/StarSlot01/Star1");
			// A name containing a slash is followed as a hierarchy path. Because Find skips
			// inactive objects, the stars must be active at this moment; otherwise these fields
			// stay null and ArcadeMode's SetActive calls on them throw.
			challenger01Star2 = GameObject.Find("01/Stars/StarSlot02/Star2");
			challenger01Star3 = GameObject.Find("01/Stars/StarSlot03/Star3");
			
			//finds the highscore sprite label
			challenger01HighScoreLabel = GameObject.Find("01/TotalScoreSprite/TotalScore");
			// The label GameObject is dereferenced at once, so the TotalScore path must resolve.
			// If the object has no UILabel, the script field is null, and ArcadeMode reaches it
			// only when the challenger is unlocked and the score is 0 or more.
			challenger01HighScoreLabelScript = (UILabel)challenger01HighScoreLabel.GetComponent(typeof(UILabel));
			
			//finds the locked icon
			challenger01Lock = GameObject.Find("01/Lock");
			
			//finds the button
			challenger01Button = GameObject.Find("01/Button");
			// Caches the UIButton so that ArcadeMode can switch isEnabled without looking it up
			// again. A missing Button child makes GetComponent throw here.
			challenger01ButtonScript = (UIButton)challenger01Button.GetComponent(typeof(UIButton));
			}
			
			//CHALLENGER 02
			if(GameObject.Find("02") != null)
			{
			
			// The lookups for 02 repeat those for 01 with the name prefix changed. Each block
			// reads only its own children, so entries may be absent in any combination.
			challenger02 = GameObject.Find("02");
			
			//finds the star game objects
			challenger02Star1 = GameObject.Find("02/Stars/StarSlot01/Star1");
			challenger02Star2 = GameObject.Find("02/Stars/StarSlot02/Star2");
			challenger02Star3 = GameObject.Find("02/Stars/StarSlot03/Star3");
			
			//finds the highscore sprite label
			challenger02HighScoreLabel = GameObject.Find("02/TotalScoreSprite/TotalScore");
			challenger02HighScoreLabelScript = (UILabel)challenger02HighScoreLabel.GetComponent(typeof(UILabel));
			
			//finds the locked icon
			challenger02Lock = GameObject.Find("02/Lock");
			
			//finds the button
			challenger02Button = GameObject.Find("02/Button");
			challenger02ButtonScript = (UIButton)challenger02Button.GetComponent(typeof(UIButton));
			
			}
			
			//CHALLENGER 03
			if(GameObject.Find("03") != null)
			{
			
			challenger03 = GameObject.Find("03");
			
			//finds the star game objects
			challenger03Star1 = GameObject.Find("03/Stars/StarSlot01/Star1");
			challenger03Star2 = GameObject.Find("03/Stars/StarSlot02/Star2");
			// Star3 sits under StarSlot03. Slot and star numbers pair up the same way in every
			// block, so renaming a slot in the scene means changing the same path in each one.
			challenger03Star3 = GameObject.Find("03/Stars/StarSlot03/Star3");
			
			//finds the highscore sprite label
			challenger03HighScoreLabel = GameObject.Find("03/TotalScoreSprite/TotalScore");
			challenger03HighScoreLabelScript = (UILabel)challenger03HighScoreLabel.GetComponent(typeof(UILabel));
			
			//finds the locked icon
			challenger03Lock = GameObject.Find("03/Lock");
			
			//finds the button
			challenger03Button = GameObject.Find("03/Button");
			challenger03ButtonScript = (UIButton)challenger03Button.GetComponent(typeof(UIButton));
			}
			
			//CHALLENGER 04
			if(GameObject.Find("04") != null)
			{
			
			challenger04 = GameObject.Find("04");
			
			//finds the star game objects
			challenger04Star1 = GameObject.Find("04/Stars/StarSlot01/Star1");
			challenger04Star2 = GameObject.Find("04/Stars/StarSlot02/Star2");
			challenger04Star3 = GameObject.Find("04/Stars/StarSlot03/Star3");
			
			//finds the highscore sprite label
			challenger04HighScoreLabel = GameObject.Find("04/TotalScoreSprite/TotalScore");
			// The label is reached through TotalScoreSprite. Renaming that parent in the scene
			// breaks only this chain, but the GetComponent call on the null result then throws and
			// halts Start.
			challenger04HighScoreLabelScript = (UILabel)challenger04HighScoreLabel.GetComponent(typeof(UILabel));
			
			//finds the locked icon
			challenger04Lock = GameObject.Find("04/Lock");
			
			//finds the button
			challenger04Button = GameObject.Find("04/Button");
			challenger04ButtonScript = (UIButton)challenger04Button.GetComponent(typeof(UIButton));
			
			}
			
			//CHALLENGER 05
			if(GameObject.Find("05") != null)
			{
			
			challenger05 = GameObject.Find("05");
			
			//finds the star game objects
			challenger05Star1 = GameObject.Find("05/Stars/StarSlot01/Star1");
			challenger05Star2 = GameObject.Find("05/Stars/StarSlot02/Star2");
			challenger05Star3 = GameObject.Find("05/Stars/StarSlot03/Star3");
			
			//finds the highscore sprite label
			challenger05HighScoreLabel = GameObject.Find("05/TotalScoreSprite/TotalScore");
			challenger05HighScoreLabelScript = (UILabel)challenger05HighScoreLabel.GetComponent(typeof(UILabel));
			
			//finds the locked icon
			challenger05Lock = GameObject.Find("05/Lock");
			
			//finds the button
			challenger05Button = GameObject.Find("05/Button");
			// If challenger05 exists but has no Button child, GetComponent on the null field
			// throws. That ends Start early: later entries are not looked up and ArcadeMode is
			// never called.
			challenger05ButtonScript = (UIButton)challenger05Button.GetComponent(typeof(UIButton));
			}
			
			//CHALLENGER 06
			if(GameObject.Find("06") != null)
			{
			
			challenger06 = GameObject.Find("06");
			
			//finds the star game objects
			challenger06Star1 = GameObject.Find("06/Stars/StarSlot01/Star1");
			challenger06Star2 = GameObject.Find("06/Stars/StarSlot02/Star2");
			challenger06Star3 = GameObject.Find("06/Stars/StarSlot03/Star3");
			
			//finds the highscore sprite label
			challenger06HighScoreLabel = GameObject.Find("06/TotalScoreSprite/TotalScore");
			challenger06HighScoreLabelScript = (UILabel)challenger06HighScoreLabel.GetComponent(typeof(UILabel));
			
			//finds the locked icon
			challenger06Lock = GameObject.Find("06/Lock");
			
			//finds the button
			challenger06Button = GameObject.Find("06/Button");
			// The lock and stars are kept as GameObjects because ArcadeMode only toggles them.
			// Only the label and the button need their components cached.
			challenger06ButtonScript = (UIButton)challenger06Button.GetComponent(typeof(UIButton));
			}
			
			//CHALLENGER 07
			if(GameObject.Find("07") != null)
			{
			
			challenger07 = GameObject.Find("07");
			
			//finds the star game objects
			challenger07Star1 = GameObject.Find("07/Stars/StarSlot01/Star1");
			challenger07Star2 = GameObject.Find("07/Stars/StarSlot02/Star2");
			challenger07Star3 = GameObject.Find("07/Stars/StarSlot03/Star3");
			
			//finds the highscore sprite label
			challenger07HighScoreLabel = GameObject.Find("07/TotalScoreSprite/TotalScore");
			challenger07HighScoreLabelScript = (UILabel)challenger07HighScoreLabel.GetComponent(typeof(UILabel));
			
			//finds the locked icon
			challenger07Lock = GameObject.Find("07/Lock");
			
			//finds the button
			challenger07Button = GameObject.Find("07/Button");
			challenger07ButtonScript = (UIButton)challenger07Button.GetComponent(typeof(UIButton));
			}
			
			//CHALLENGER 08
			if(GameObject.Find("08") != null)
			{
			
			challenger08 = GameObject.Find("08");
			
			//finds the star game objects
			challenger08Star1 = GameObject.Find("08/Stars/StarSlot01/Star1");
			challenger08Star2 = GameObject.Find("08/Stars/StarSlot02/Star2");
			// As in every block, Find runs again on the full path instead of searching beneath
			// challenger08. A second object named 08 elsewhere could therefore supply a child from
			// a different branch.
			challenger08Star3 = GameObject.Find("08/Stars/StarSlot03/Star3");
			
			//finds the highscore sprite label
			challenger08HighScoreLabel = GameObject.Find("08/TotalScoreSprite/TotalScore");
			challenger08HighScoreLabelScript = (UILabel)challenger08HighScoreLabel.GetComponent(typeof(UILabel));
			
			//finds the locked icon
			challenger08Lock = GameObject.Find("08/Lock");
			
			//finds the button
			challenger08Button = GameObject.Find("08/Button");
			challenger08ButtonScript = (UIButton)challenger08Button.GetComponent(typeof(UIButton));
			
			}
			
			//CHALLENGER 09
			if(GameObject.Find("09") != null)
			{
			
			challenger09 = GameObject.Find("09");
			
			//finds the star game objects
			challenger09Star1 = GameObject.Find("09/Stars/StarSlot01/Star1");
			challenger09Star2 = GameObject.Find("09/Stars/StarSlot02/Star2");
			challenger09Star3 = GameObject.Find("09/Stars/StarSlot03/Star3");
			
			//finds the highscore sprite label
			challenger09HighScoreLabel = GameObject.Find("09/TotalScoreSprite/TotalScore");
			challenger09HighScoreLabelScript = (UILabel)challenger09HighScoreLabel.GetComponent(typeof(UILabel));
			
			//finds the locked icon
			challenger09Lock = GameObject.Find("09/Lock");
			
			//finds the button
			challenger09Button = GameObject.Find("09/Button");
			challenger09ButtonScript = (UIButton)challenger09Button.GetComponent(typeof(UIButton));
			}
			
			//CHALLENGER 10
			if(GameObject.Find("10") != null)
			{
			
			challenger10 = GameObject.Find("10");
			
			//finds the star game objects
			challenger10Star1 = GameObject.Find("10/Stars/StarSlot01/Star1");
			challenger10Star2 = GameObject.Find("10/Stars/StarSlot02/Star2");
			// The stars are matched to slots by path alone. Reordering the slots in the scene
			// changes which star lights first for 10 without any change here.
			challenger10Star3 = GameObject.Find("10/Stars/StarSlot03/Star3");
			
			//finds the highscore sprite label
			challenger10HighScoreLabel = GameObject.Find("10/TotalScoreSprite/TotalScore");
			challenger10HighScoreLabelScript = (UILabel)challenger10HighScoreLabel.GetComponent(typeof(UILabel));
			
			//finds the locked icon
			challenger10Lock = GameObject.Find("10/Lock");
			
			//finds the button
			challenger10Button = GameObject.Find("10/Button");
			challenger10ButtonScript = (UIButton)challenger10Button.GetComponent(typeof(UIButton));
			
			}
			
			//CHALLENGER 11
			if(GameObject.Find("11") != null)
			{
			
			challenger11 = GameObject.Find("11");
			
			//finds the star game objects
			challenger11Star1 = GameObject.Find("11/Stars/StarSlot01/Star1");
			challenger11Star2 = GameObject.Find("11/Stars/StarSlot02/Star2");
			challenger11Star3 = GameObject.Find("11/Stars/StarSlot03/Star3");
			
			//finds the highscore sprite label
			challenger11HighScoreLabel = GameObject.Find("11/TotalScoreSprite/TotalScore");
			challenger11HighScoreLabelScript = (UILabel)challenger11HighScoreLabel.GetComponent(typeof(UILabel));
			
			//finds the locked icon
			challenger11Lock = GameObject.Find("11/Lock");
			
			//finds the button
			challenger11Button = GameObject.Find("11/Button");
			challenger11ButtonScript = (UIButton)challenger11Button.GetComponent(typeof(UIButton));
			
			}
			
			//CHALLENGER 12
			if(GameObject.Find("12") != null)
			{
			
			challenger12 = GameObject.Find("12");
			
			//finds the star game objects
			challenger12Star1 = GameObject.Find("12/Stars/StarSlot01/Star1");
			challenger12Star2 = GameObject.Find("12/Stars/StarSlot02/Star2");
			// Entries are looked up in the fixed order 01 to 13, but no block depends on another,
			// so the order matters only when one block throws and stops the ones after it.
			challenger12Star3 = GameObject.Find("12/Stars/StarSlot03/Star3");
			
			//finds the highscore sprite label
			challenger12HighScoreLabel = GameObject.Find("12/TotalScoreSprite/TotalScore");
			challenger12HighScoreLabelScript = (UILabel)challenger12HighScoreLabel.GetComponent(typeof(UILabel));
			
			//finds the locked icon
			challenger12Lock = GameObject.Find("12/Lock");
			
			//finds the button
			challenger12Button = GameObject.Find("12/Button");
			challenger12ButtonScript = (UIButton)challenger12Button.GetComponent(typeof(UIButton));
			
			}
			
			//CHALLENGER 13
			if(GameObject.Find("13") != null)
			{
			
			challenger13 = GameObject.Find("13");
			
			//finds the star game objects
			challenger13Star1 = GameObject.Find("13/Stars/StarSlot01/Star1");
			challenger13Star2 = GameObject.Find("13/Stars/StarSlot02/Star2");
			challenger13Star3 = GameObject.Find("13/Stars/StarSlot03/Star3");
			
			//finds the highscore sprite label
			challenger13HighScoreLabel = GameObject.Find("13/TotalScoreSprite/TotalScore");
			challenger13HighScoreLabelScript = (UILabel)challenger13HighScoreLabel.GetComponent(typeof(UILabel));
			
			//finds the locked icon
			challenger13Lock = GameObject.Find("13/Lock");
			
			//finds the button
			challenger13Button = GameObject.Find("13/Button");
			// The last lookup. After it every present entry has all five child references set,
			// which is what ArcadeMode expects.
			challenger13ButtonScript = (UIButton)challenger13Button.GetComponent(typeof(UIButton));
			}
			
			
			// Called only after all lookups, because it reads the references they fill. Calling
			// ArcadeMode by itself before Start would still find the challenger objects but
			// dereference null lock, star, button and label fields.
			ArcadeMode();
		}
	}
	
	/// <summary>
	/// For each challenger object present, loads its saved state, then updates the stars, lock,
	/// button and score label in that order. Values are stored in fields, so a later call keeps
	/// earlier values for any entry whose tag has since disappeared.
	/// </summary>
	public virtual void ArcadeMode()
	{
		// Constant true that each block compares its unlock flag with. Only the true case hides
		// the lock, enables the button and shows stars and score.
		bool isUnlocked = true;
		
				//load the challenger highscores below:
		
		ES2.Save(true, "myLSFile.txt?tag=challenger01UnlockedSave");
		// The save just before this writes true to challenger01's unlock tag on every call, even
		// when no 01 object exists. The Exists check below therefore always succeeds, and
		// challenger 01 is always shown as unlocked.
		if(GameObject.Find("01") != null)
		{
			// Stars and score are read only inside this check. A challenger with no saved unlock
			// flag keeps the star count and score it already had, either from an earlier call or
			// from the defaults.
			if(ES2.Exists("myLSFile.txt?tag=challenger01UnlockedSave"))
			{
				
				// In ES2's path syntax the part after ?tag= names an entry inside myLSFile.txt.
				// All challengers therefore share one file, with three entries each.
				challenger01Unlocked = ES2.Load<bool>("myLSFile.txt?tag=challenger01UnlockedSave");
				
				//data loaded if there stars are not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger01StarsSave"))
				{
					// The star and score entries are optional even when the unlock entry exists. A
					// missing entry leaves the field unchanged rather than resetting it to 0.
					challenger01Stars = ES2.Load<int>("myLSFile.txt?tag=challenger01StarsSave");
				}
				
				//data loaded if there highscore is not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger01HighScoreIntSave"))
				{
					challenger01HighScoreInt = ES2.Load<int>("myLSFile.txt?tag=challenger01HighScoreIntSave");
				}

			}
			
			//hides the stars that are not yet unlocked
			if(challenger01Unlocked == false)
			{
			
				//hides the stars
				challenger01Star1.SetActive(false);
				challenger01Star2.SetActive(false);
				challenger01Star3.SetActive(false);
				
			}
			
			// A locked challenger skips this whole branch. Its lock icon and button are left
			// exactly as the scene set them, and nothing here hides the button or shows the lock.
			if(challenger01Unlocked == isUnlocked)
			{
				// Hides the lock icon. Nothing in this method shows it again, so a later call with
				// the flag false does not restore it.
				challenger01Lock.SetActive(false);
				// isEnabled ends up true whether or not it was already set.
				if(challenger01ButtonScript.isEnabled == false)
				{
					challenger01ButtonScript.isEnabled = true;
				}
				
				
				//stars
				//hides the stars that are not yet unlocked
				if(challenger01Stars <3)
				{
				
					//hides the stars
					challenger01Star1.SetActive(false);
					challenger01Star2.SetActive(false);
					challenger01Star3.SetActive(false);
				
				}
				
				// Under three stars all were hidden above; this switches on as many as were won.
				if(challenger01Stars >0)
				{
					if(challenger01Stars == 1)
					{
						challenger01Star1.SetActive(true);
					}
					
					// Worked example: challenger01Stars = 2. The block above hides all three
					// stars, then this branch turns on Star1 and Star2, leaving Star3 hidden.
					if(challenger01Stars == 2)
					{
						challenger01Star1.SetActive(true);
						challenger01Star2.SetActive(true);
					}
					
					// With a saved count of 5, the hide block is skipped and this branch turns on
					// all three stars. A count of exactly 3 gives the same result.
					if(challenger01Stars >=3)
					{
						challenger01Star1.SetActive(true);
						challenger01Star2.SetActive(true);
						challenger01Star3.SetActive(true);
					}
				}
				
				// A score of 0 still shows, as "Total Score: 0". A negative saved score leaves the
				// label text as it was.
				if(challenger01HighScoreInt >=0)
				{
					// Example: a saved score of 1250 becomes "1250", and the label then reads
					// "Total Score: 1250".
					challenger01HighScoreString = challenger01HighScoreInt.ToString();
					
					challenger01HighScoreLabelScript.text = arcadeHighScoreText + challenger01HighScoreString;
				}
			}
		}
		
		if(GameObject.Find("02") != null)
		{
			// From 02 onward no default unlock value is written. These entries stay locked until
			// an UnlockedSave entry holding true exists for them in myLSFile.txt.
			if(ES2.Exists("myLSFile.txt?tag=challenger02UnlockedSave"))
			{
				
				// A stored false is also honoured: the stars are hidden even if a star count was
				// saved for this challenger.
				challenger02Unlocked = ES2.Load<bool>("myLSFile.txt?tag=challenger02UnlockedSave");
				
				//data loaded if there stars are not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger02StarsSave"))
				{
					challenger02Stars = ES2.Load<int>("myLSFile.txt?tag=challenger02StarsSave");
				}
				
				//data loaded if there highscore is not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger02HighScoreIntSave"))
				{
					challenger02HighScoreInt = ES2.Load<int>("myLSFile.txt?tag=challenger02HighScoreIntSave");
				}
			}
			
			//hides the stars that are not yet unlocked
			if(challenger02Unlocked == false)
			{
			
				//hides the stars
				challenger02Star1.SetActive(false);
				challenger02Star2.SetActive(false);
				challenger02Star3.SetActive(false);
				
			}
			
			if(challenger02Unlocked == isUnlocked)
			{
				challenger02Lock.SetActive(false);
				if(challenger02ButtonScript.isEnabled == false)
				{
					challenger02ButtonScript.isEnabled = true;
				}
				
				//stars
				//hides the stars that are not yet unlocked
				if(challenger02Stars <3)
				{
				
					//hides the stars
					challenger02Star1.SetActive(false);
					challenger02Star2.SetActive(false);
					challenger02Star3.SetActive(false);
				
				}
				
				// Counts above three show three.
				if(challenger02Stars >0)
				{
					// Counts of 0 or less skip this block, so after the hide step above all three
					// stars stay hidden.
					if(challenger02Stars == 1)
					{
						challenger02Star1.SetActive(true);
					}
					
					if(challenger02Stars == 2)
					{
						challenger02Star1.SetActive(true);
						challenger02Star2.SetActive(true);
					}
					
					if(challenger02Stars >=3)
					{
						challenger02Star1.SetActive(true);
						challenger02Star2.SetActive(true);
						challenger02Star3.SetActive(true);
					}
				}
				
				if(challenger02HighScoreInt >=0)
				{
					challenger02HighScoreString = challenger02HighScoreInt.ToString();
					
					challenger02HighScoreLabelScript.text = arcadeHighScoreText + challenger02HighScoreString;
				}
			}
		}
		
		// Each block handles only its own fields, but they run in sequence. An exception in one,
		// such as a null star reference, stops every block after it.
		if(GameObject.Find("03") != null)
		{
			if(ES2.Exists("myLSFile.txt?tag=challenger03UnlockedSave"))
			{
				
				challenger03Unlocked = ES2.Load<bool>("myLSFile.txt?tag=challenger03UnlockedSave");
				
				//data loaded if there stars are not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger03StarsSave"))
				{
					challenger03Stars = ES2.Load<int>("myLSFile.txt?tag=challenger03StarsSave");
				}
				
				//data loaded if there highscore is not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger03HighScoreIntSave"))
				{
					// The score is loaded before any display step, so the label below shows this
					// stored value and not one from an earlier call, as long as the tag exists.
					challenger03HighScoreInt = ES2.Load<int>("myLSFile.txt?tag=challenger03HighScoreIntSave");
				}
			}
			
			//hides the stars that are not yet unlocked
			if(challenger03Unlocked == false)
			{
			
				//hides the stars
				challenger03Star1.SetActive(false);
				challenger03Star2.SetActive(false);
				challenger03Star3.SetActive(false);
				
			}
			
			if(challenger03Unlocked == isUnlocked)
			{
				challenger03Lock.SetActive(false);
				if(challenger03ButtonScript.isEnabled == false)
				{
					challenger03ButtonScript.isEnabled = true;
				}
				
				//stars
				//hides the stars that are not yet unlocked
				if(challenger03Stars <3)
				{
				
					//hides the stars
					challenger03Star1.SetActive(false);
					challenger03Star2.SetActive(false);
					challenger03Star3.SetActive(false);
				
				}
				
				if(challenger03Stars >0)
				{
					if(challenger03Stars == 1)
					{
						challenger03Star1.SetActive(true);
					}
					
					if(challenger03Stars == 2)
					{
						challenger03Star1.SetActive(true);
						challenger03Star2.SetActive(true);
					}
					
					if(challenger03Stars >=3)
					{
						challenger03Star1.SetActive(true);
						challenger03Star2.SetActive(true);
						challenger03Star3.SetActive(true);
					}
				}
				
				if(challenger03HighScoreInt >=0)
				{
					challenger03HighScoreString = challenger03HighScoreInt.ToString();
					
					challenger03HighScoreLabelScript.text = arcadeHighScoreText + challenger03HighScoreString;
				}
			}
		}
		
		if(GameObject.Find("04") != null)
		{
			// If this tag is missing, nothing is read for 04. Its unlock flag then keeps its
			// default of false, so its stars are hidden and its lock stays visible as placed in
			// the scene.
			if(ES2.Exists("myLSFile.txt?tag=challenger04UnlockedSave"))
			{
				
				challenger04Unlocked = ES2.Load<bool>("myLSFile.txt?tag=challenger04UnlockedSave");
				
				//data loaded if there stars are not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger04StarsSave"))
				{
					challenger04Stars = ES2.Load<int>("myLSFile.txt?tag=challenger04StarsSave");
				}
				
				//data loaded if there highscore is not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger04HighScoreIntSave"))
				{
					challenger04HighScoreInt = ES2.Load<int>("myLSFile.txt?tag=challenger04HighScoreIntSave");
				}
			}
			
			//hides the stars that are not yet unlocked
			if(challenger04Unlocked == false)
			{
			
				//hides the stars
				challenger04Star1.SetActive(false);
				challenger04Star2.SetActive(false);
				challenger04Star3.SetActive(false);
				
			}
			
			if(challenger04Unlocked == isUnlocked)
			{
				challenger04Lock.SetActive(false);
				if(challenger04ButtonScript.isEnabled == false)
				{
					challenger04ButtonScript.isEnabled = true;
				}
				
				//stars
				//hides the stars that are not yet unlocked
				if(challenger04Stars <3)
				{
				
					//hides the stars
					challenger04Star1.SetActive(false);
					challenger04Star2.SetActive(false);
					challenger04Star3.SetActive(false);
				
				}
				
				if(challenger04Stars >0)
				{
					if(challenger04Stars == 1)
					{
						// Worked example: a saved count of 1 hides all three stars first, then
						// turns on only Star1.
						challenger04Star1.SetActive(true);
					}
					
					if(challenger04Stars == 2)
					{
						challenger04Star1.SetActive(true);
						challenger04Star2.SetActive(true);
					}
					
					if(challenger04Stars >=3)
					{
						challenger04Star1.SetActive(true);
						challenger04Star2.SetActive(true);
						challenger04Star3.SetActive(true);
					}
				}
				
				if(challenger04HighScoreInt >=0)
				{
					challenger04HighScoreString = challenger04HighScoreInt.ToString();
					
					challenger04HighScoreLabelScript.text = arcadeHighScoreText + challenger04HighScoreString;
				}
			}
		}
		
		if(GameObject.Find("05") != null)
		{
			if(ES2.Exists("myLSFile.txt?tag=challenger05UnlockedSave"))
			{
				
				challenger05Unlocked = ES2.Load<bool>("myLSFile.txt?tag=challenger05UnlockedSave");
				
				//data loaded if there stars are not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger05StarsSave"))
				{
					challenger05Stars = ES2.Load<int>("myLSFile.txt?tag=challenger05StarsSave");
				}
				
				//data loaded if there highscore is not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger05HighScoreIntSave"))
				{
					challenger05HighScoreInt = ES2.Load<int>("myLSFile.txt?tag=challenger05HighScoreIntSave");
				}
			}
			
			//hides the stars that are not yet unlocked
			if(challenger05Unlocked == false)
			{
			
				//hides the stars
				challenger05Star1.SetActive(false);
				challenger05Star2.SetActive(false);
				challenger05Star3.SetActive(false);
				
			}
			
			// An unlocked challenger 05 ends with its lock hidden, its button enabled, 0 to 3
			// stars showing and, for a score of 0 or more, an updated label.
			if(challenger05Unlocked == isUnlocked)
			{
				challenger05Lock.SetActive(false);
				if(challenger05ButtonScript.isEnabled == false)
				{
					challenger05ButtonScript.isEnabled = true;
				}
				
				//stars
				//hides the stars that are not yet unlocked
				if(challenger05Stars <3)
				{
				
					//hides the stars
					challenger05Star1.SetActive(false);
					challenger05Star2.SetActive(false);
					challenger05Star3.SetActive(false);
				
				}
				
				if(challenger05Stars >0)
				{
					if(challenger05Stars == 1)
					{
						challenger05Star1.SetActive(true);
					}
					
					if(challenger05Stars == 2)
					{
						challenger05Star1.SetActive(true);
						challenger05Star2.SetActive(true);
					}
					
					if(challenger05Stars >=3)
					{
						challenger05Star1.SetActive(true);
						challenger05Star2.SetActive(true);
						challenger05Star3.SetActive(true);
					}
				}
				
				if(challenger05HighScoreInt >=0)
				{
					challenger05HighScoreString = challenger05HighScoreInt.ToString();
					
					challenger05HighScoreLabelScript.text = arcadeHighScoreText + challenger05HighScoreString;
				}
			}
		}
		
		if(GameObject.Find("06") != null)
		{
				
			if(ES2.Exists("myLSFile.txt?tag=challenger06UnlockedSave"))
			{
				
				challenger06Unlocked = ES2.Load<bool>("myLSFile.txt?tag=challenger06UnlockedSave");
				
				//data loaded if there stars are not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger06StarsSave"))
				{
					// Loaded as an int. The display code below uses only the comparisons less than
					// 3, greater than 0, equal to 1, equal to 2 and 3 or more.
					challenger06Stars = ES2.Load<int>("myLSFile.txt?tag=challenger06StarsSave");
				}
				
				//data loaded if there highscore is not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger06HighScoreIntSave"))
				{
					challenger06HighScoreInt = ES2.Load<int>("myLSFile.txt?tag=challenger06HighScoreIntSave");
				}
			}
			
			//hides the stars that are not yet unlocked
			if(challenger06Unlocked == false)
			{
			
				//hides the stars
				challenger06Star1.SetActive(false);
				challenger06Star2.SetActive(false);
				challenger06Star3.SetActive(false);
				
			}
			
			if(challenger06Unlocked == isUnlocked)
			{
				challenger06Lock.SetActive(false);
				if(challenger06ButtonScript.isEnabled == false)
				{
					challenger06ButtonScript.isEnabled = true;
				}
				
				//stars
				//hides the stars that are not yet unlocked
				if(challenger06Stars <3)
				{
				
					//hides the stars
					challenger06Star1.SetActive(false);
					challenger06Star2.SetActive(false);
					challenger06Star3.SetActive(false);
				
				}
				
				if(challenger06Stars >0)
				{
					if(challenger06Stars == 1)
					{
						challenger06Star1.SetActive(true);
					}
					
					if(challenger06Stars == 2)
					{
						challenger06Star1.SetActive(true);
						challenger06Star2.SetActive(true);
					}
					
					if(challenger06Stars >=3)
					{
						challenger06Star1.SetActive(true);
						challenger06Star2.SetActive(true);
						challenger06Star3.SetActive(true);
					}
				}
				
				// The string field is written only on this path. For a locked challenger or a
				// negative score it keeps its previous text.
				if(challenger06HighScoreInt >=0)
				{
					challenger06HighScoreString = challenger06HighScoreInt.ToString();
					
					challenger06HighScoreLabelScript.text = arcadeHighScoreText + challenger06HighScoreString;
				}
			}
		}
		
		if(GameObject.Find("07") != null)
		{
			// The same sequence runs for challenger 07: an existence check on the unlock tag,
			// optional loads of stars and score, then the display steps.
			if(ES2.Exists("myLSFile.txt?tag=challenger07UnlockedSave"))
			{
				
				challenger07Unlocked = ES2.Load<bool>("myLSFile.txt?tag=challenger07UnlockedSave");
				
				//data loaded if there stars are not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger07StarsSave"))
				{
					challenger07Stars = ES2.Load<int>("myLSFile.txt?tag=challenger07StarsSave");
				}
				
				//data loaded if there highscore is not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger07HighScoreIntSave"))
				{
					challenger07HighScoreInt = ES2.Load<int>("myLSFile.txt?tag=challenger07HighScoreIntSave");
				}
			}
			
			//hides the stars that are not yet unlocked
			if(challenger07Unlocked == false)
			{
			
				//hides the stars
				challenger07Star1.SetActive(false);
				challenger07Star2.SetActive(false);
				challenger07Star3.SetActive(false);
				
			}
			
			if(challenger07Unlocked == isUnlocked)
			{
				challenger07Lock.SetActive(false);
				if(challenger07ButtonScript.isEnabled == false)
				{
					challenger07ButtonScript.isEnabled = true;
				}
				
				//stars
				//hides the stars that are not yet unlocked
				if(challenger07Stars <3)
				{
				
					//hides the stars
					challenger07Star1.SetActive(false);
					challenger07Star2.SetActive(false);
					challenger07Star3.SetActive(false);
				
				}
				
				if(challenger07Stars >0)
				{
					if(challenger07Stars == 1)
					{
						challenger07Star1.SetActive(true);
					}
					
					if(challenger07Stars == 2)
					{
						challenger07Star1.SetActive(true);
						challenger07Star2.SetActive(true);
					}
					
					// The at-least-three case turns on all stars itself, so it gives the right
					// display without relying on the earlier hide block.
					if(challenger07Stars >=3)
					{
						challenger07Star1.SetActive(true);
						challenger07Star2.SetActive(true);
						challenger07Star3.SetActive(true);
					}
				}
				
				if(challenger07HighScoreInt >=0)
				{
					challenger07HighScoreString = challenger07HighScoreInt.ToString();
					
					challenger07HighScoreLabelScript.text = arcadeHighScoreText + challenger07HighScoreString;
				}
			}
		}
		
		if(GameObject.Find("08") != null)
		{
			// As with every entry after 01, this check can fail on a fresh save file. In that case
			// challenger 08 shows no stars and keeps its scene lock and button state.
			if(ES2.Exists("myLSFile.txt?tag=challenger08UnlockedSave"))
			{
				
				challenger08Unlocked = ES2.Load<bool>("myLSFile.txt?tag=challenger08UnlockedSave");
				
				//data loaded if there stars are not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger08StarsSave"))
				{
					challenger08Stars = ES2.Load<int>("myLSFile.txt?tag=challenger08StarsSave");
				}
				
				//data loaded if there highscore is not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger08HighScoreIntSave"))
				{
					challenger08HighScoreInt = ES2.Load<int>("myLSFile.txt?tag=challenger08HighScoreIntSave");
				}
			}
			
			//hides the stars that are not yet unlocked
			if(challenger08Unlocked == false)
			{
			
				//hides the stars
				challenger08Star1.SetActive(false);
				challenger08Star2.SetActive(false);
				challenger08Star3.SetActive(false);
				
			}
			
			if(challenger08Unlocked == isUnlocked)
			{
				challenger08Lock.SetActive(false);
				if(challenger08ButtonScript.isEnabled == false)
				{
					challenger08ButtonScript.isEnabled = true;
				}
				
				//stars
				//hides the stars that are not yet unlocked
				if(challenger08Stars <3)
				{
				
					//hides the stars
					challenger08Star1.SetActive(false);
					challenger08Star2.SetActive(false);
					challenger08Star3.SetActive(false);
				
				}
				
				if(challenger08Stars >0)
				{
					if(challenger08Stars == 1)
					{
						challenger08Star1.SetActive(true);
					}
					
					if(challenger08Stars == 2)
					{
						challenger08Star1.SetActive(true);
						challenger08Star2.SetActive(true);
					}
					
					if(challenger08Stars >=3)
					{
						challenger08Star1.SetActive(true);
						challenger08Star2.SetActive(true);
						challenger08Star3.SetActive(true);
					}
				}
				
				if(challenger08HighScoreInt >=0)
				{
					challenger08HighScoreString = challenger08HighScoreInt.ToString();
					
					challenger08HighScoreLabelScript.text = arcadeHighScoreText + challenger08HighScoreString;
				}
			}
		}
		
		
		if(GameObject.Find("09") != null)
		{

			// A separate Find call here, not the reference cached in Start. The entry is processed
			// if an object named 09 is active now, even if Start looked it up earlier.
			if(ES2.Exists("myLSFile.txt?tag=challenger09UnlockedSave"))
			{
				
				challenger09Unlocked = ES2.Load<bool>("myLSFile.txt?tag=challenger09UnlockedSave");
				
				//data loaded if there stars are not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger09StarsSave"))
				{
					challenger09Stars = ES2.Load<int>("myLSFile.txt?tag=challenger09StarsSave");
				}
				
				//data loaded if there highscore is not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger09HighScoreIntSave"))
				{
					challenger09HighScoreInt = ES2.Load<int>("myLSFile.txt?tag=challenger09HighScoreIntSave");
				}
			}
			
			//hides the stars that are not yet unlocked
			if(challenger09Unlocked == false)
			{
			
				//hides the stars
				challenger09Star1.SetActive(false);
				challenger09Star2.SetActive(false);
				challenger09Star3.SetActive(false);
				
			}
			
			if(challenger09Unlocked == isUnlocked)
			{
				challenger09Lock.SetActive(false);
				if(challenger09ButtonScript.isEnabled == false)
				{
					// Enables the button only after the lock is hidden. Both steps happen inside
					// the same unlocked branch, so neither can happen without the other.
					challenger09ButtonScript.isEnabled = true;
				}
				
				//stars
				//hides the stars that are not yet unlocked
				if(challenger09Stars <3)
				{
				
					//hides the stars
					challenger09Star1.SetActive(false);
					challenger09Star2.SetActive(false);
					challenger09Star3.SetActive(false);
				
				}
				
				if(challenger09Stars >0)
				{
					if(challenger09Stars == 1)
					{
						challenger09Star1.SetActive(true);
					}
					
					if(challenger09Stars == 2)
					{
						challenger09Star1.SetActive(true);
						challenger09Star2.SetActive(true);
					}
					
					if(challenger09Stars >=3)
					{
						challenger09Star1.SetActive(true);
						challenger09Star2.SetActive(true);
						challenger09Star3.SetActive(true);
					}
				}
				
				if(challenger09HighScoreInt >=0)
				{
					challenger09HighScoreString = challenger09HighScoreInt.ToString();
					
					challenger09HighScoreLabelScript.text = arcadeHighScoreText + challenger09HighScoreString;
				}
			}
		}
		
		if(GameObject.Find("10") != null)
		{
				
			// Challenger 10's saved state is read from the tags challenger10UnlockedSave,
			// challenger10StarsSave and challenger10HighScoreIntSave.
			if(ES2.Exists("myLSFile.txt?tag=challenger10UnlockedSave"))
			{
				
				challenger10Unlocked = ES2.Load<bool>("myLSFile.txt?tag=challenger10UnlockedSave");
				
				//data loaded if there stars are not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger10StarsSave"))
				{
					challenger10Stars = ES2.Load<int>("myLSFile.txt?tag=challenger10StarsSave");
				}
				
				//data loaded if there highscore is not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger10HighScoreIntSave"))
				{
					challenger10HighScoreInt = ES2.Load<int>("myLSFile.txt?tag=challenger10HighScoreIntSave");
				}
			}
			
			//hides the stars that are not yet unlocked
			if(challenger10Unlocked == false)
			{
			
				//hides the stars
				challenger10Star1.SetActive(false);
				challenger10Star2.SetActive(false);
				challenger10Star3.SetActive(false);
				
			}
			
			if(challenger10Unlocked == isUnlocked)
			{
				challenger10Lock.SetActive(false);
				if(challenger10ButtonScript.isEnabled == false)
				{
					challenger10ButtonScript.isEnabled = true;
				}
				
				//stars
				//hides the stars that are not yet unlocked
				if(challenger10Stars <3)
				{
				
					//hides the stars
					challenger10Star1.SetActive(false);
					challenger10Star2.SetActive(false);
					challenger10Star3.SetActive(false);
				
				}
				
				if(challenger10Stars >0)
				{
					if(challenger10Stars == 1)
					{
						challenger10Star1.SetActive(true);
					}
					
					if(challenger10Stars == 2)
					{
						challenger10Star1.SetActive(true);
						challenger10Star2.SetActive(true);
					}
					
					if(challenger10Stars >=3)
					{
						challenger10Star1.SetActive(true);
						challenger10Star2.SetActive(true);
						challenger10Star3.SetActive(true);
					}
				}
				
				// The string conversion and label write happen on each call. Repeated calls give
				// the same text as long as the stored score does not change.
				if(challenger10HighScoreInt >=0)
				{
					challenger10HighScoreString = challenger10HighScoreInt.ToString();
					
					challenger10HighScoreLabelScript.text = arcadeHighScoreText + challenger10HighScoreString;
				}
			}
		}
		
		
		if(GameObject.Find("11") != null)
		{

			// The blocks for 11 to 13 end the sequence. Any entry missing from the scene is
			// skipped, and this does not affect the others.
			if(ES2.Exists("myLSFile.txt?tag=challenger11UnlockedSave"))
			{
				
				challenger11Unlocked = ES2.Load<bool>("myLSFile.txt?tag=challenger11UnlockedSave");
				
				//data loaded if there stars are not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger11StarsSave"))
				{
					challenger11Stars = ES2.Load<int>("myLSFile.txt?tag=challenger11StarsSave");
				}
				
				//data loaded if there highscore is not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger11HighScoreIntSave"))
				{
					challenger11HighScoreInt = ES2.Load<int>("myLSFile.txt?tag=challenger11HighScoreIntSave");
				}
			}
			
			//hides the stars that are not yet unlocked
			if(challenger11Unlocked == false)
			{
			
				//hides the stars
				challenger11Star1.SetActive(false);
				challenger11Star2.SetActive(false);
				challenger11Star3.SetActive(false);
				
			}
			
			if(challenger11Unlocked == isUnlocked)
			{
				challenger11Lock.SetActive(false);
				if(challenger11ButtonScript.isEnabled == false)
				{
					challenger11ButtonScript.isEnabled = true;
				}
				
				//stars
				//hides the stars that are not yet unlocked
				if(challenger11Stars <3)
				{
				
					//hides the stars
					challenger11Star1.SetActive(false);
					challenger11Star2.SetActive(false);
					challenger11Star3.SetActive(false);
				
				}
				
				if(challenger11Stars >0)
				{
					if(challenger11Stars == 1)
					{
						challenger11Star1.SetActive(true);
					}
					
					if(challenger11Stars == 2)
					{
						challenger11Star1.SetActive(true);
						challenger11Star2.SetActive(true);
					}
					
					if(challenger11Stars >=3)
					{
						challenger11Star1.SetActive(true);
						challenger11Star2.SetActive(true);
						challenger11Star3.SetActive(true);
					}
				}
				
				if(challenger11HighScoreInt >=0)
				{
					challenger11HighScoreString = challenger11HighScoreInt.ToString();
					
					challenger11HighScoreLabelScript.text = arcadeHighScoreText + challenger11HighScoreString;
				}
			}
		}
		
		if(GameObject.Find("12") != null)
		{
				
			// Challenger 12 is loaded and shown the same way. Missing star or score entries leave
			// that field at its earlier value.
			if(ES2.Exists("myLSFile.txt?tag=challenger12UnlockedSave"))
			{
				
				challenger12Unlocked = ES2.Load<bool>("myLSFile.txt?tag=challenger12UnlockedSave");
				
				//data loaded if there stars are not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger12StarsSave"))
				{
					challenger12Stars = ES2.Load<int>("myLSFile.txt?tag=challenger12StarsSave");
				}
				
				//data loaded if there highscore is not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger12HighScoreIntSave"))
				{
					challenger12HighScoreInt = ES2.Load<int>("myLSFile.txt?tag=challenger12HighScoreIntSave");
				}
			}
			
			//hides the stars that are not yet unlocked
			if(challenger12Unlocked == false)
			{
			
				//hides the stars
				challenger12Star1.SetActive(false);
				challenger12Star2.SetActive(false);
				challenger12Star3.SetActive(false);
				
			}
			
			if(challenger12Unlocked == isUnlocked)
			{
				challenger12Lock.SetActive(false);
				if(challenger12ButtonScript.isEnabled == false)
				{
					challenger12ButtonScript.isEnabled = true;
				}
				
				//stars
				//hides the stars that are not yet unlocked
				if(challenger12Stars <3)
				{
				
					//hides the stars
					challenger12Star1.SetActive(false);
					challenger12Star2.SetActive(false);
					challenger12Star3.SetActive(false);
				
				}
				
				if(challenger12Stars >0)
				{
					if(challenger12Stars == 1)
					{
						challenger12Star1.SetActive(true);
					}
					
					if(challenger12Stars == 2)
					{
						challenger12Star1.SetActive(true);
						challenger12Star2.SetActive(true);
					}
					
					if(challenger12Stars >=3)
					{
						challenger12Star1.SetActive(true);
						challenger12Star2.SetActive(true);
						challenger12Star3.SetActive(true);
					}
				}
				
				if(challenger12HighScoreInt >=0)
				{
					challenger12HighScoreString = challenger12HighScoreInt.ToString();
					
					challenger12HighScoreLabelScript.text = arcadeHighScoreText + challenger12HighScoreString;
				}
			}
		}
		
		if(GameObject.Find("13") != null)
		{
			// The last entry. After this block returns, every present challenger has had its
			// stars, lock, button and label set from its own saved entries.
			if(ES2.Exists("myLSFile.txt?tag=challenger13UnlockedSave"))
			{
				
				challenger13Unlocked = ES2.Load<bool>("myLSFile.txt?tag=challenger13UnlockedSave");
				
				//data loaded if there stars are not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger13StarsSave"))
				{
					challenger13Stars = ES2.Load<int>("myLSFile.txt?tag=challenger13StarsSave");
				}
				
				//data loaded if there highscore is not empty
				if(ES2.Exists("myLSFile.txt?tag=challenger13HighScoreIntSave"))
				{
					challenger13HighScoreInt = ES2.Load<int>("myLSFile.txt?tag=challenger13HighScoreIntSave");
				}
			}
			
			//hides the stars that are not yet unlocked
			if(challenger13Unlocked == false)
			{
			
				//hides the stars
				challenger13Star1.SetActive(false);
				challenger13Star2.SetActive(false);
				challenger13Star3.SetActive(false);
				
			}
			
			if(challenger13Unlocked == isUnlocked)
			{
				challenger13Lock.SetActive(false);
				if(challenger13ButtonScript.isEnabled == false)
				{
					challenger13ButtonScript.isEnabled = true;
				}
				
				//stars
				//hides the stars that are not yet unlocked
				if(challenger13Stars <3)
				{
				
					//hides the stars
					challenger13Star1.SetActive(false);
					challenger13Star2.SetActive(false);
					challenger13Star3.SetActive(false);
				
				}
				
				if(challenger13Stars >0)
				{
					if(challenger13Stars == 1)
					{
						challenger13Star1.SetActive(true);
					}
					
					if(challenger13Stars == 2)
					{
						challenger13Star1.SetActive(true);
						challenger13Star2.SetActive(true);
					}
					
					if(challenger13Stars >=3)
					{
						challenger13Star1.SetActive(true);
						challenger13Star2.SetActive(true);
						challenger13Star3.SetActive(true);
					}
				}
				
				// As for every challenger, the label is updated only when the challenger is
				// unlocked and the score is 0 or more.
				if(challenger13HighScoreInt >=0)
				{
					challenger13HighScoreString = challenger13HighScoreInt.ToString();
					
					challenger13HighScoreLabelScript.text = arcadeHighScoreText + challenger13HighScoreString;
				}
			}
		}
	}
}
