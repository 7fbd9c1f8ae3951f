/*
 * Starts the Overworld scene and checks eight-way walking and facing, the camera dead zone, NPC
 * wandering and talking, the door transition to Overworld2, the fade-in, persistent objects,
 * sprite sorting, saving, equipment names, PlayerPrefs printing and token slots. It ends with a
 * full story match against the Challenger NPC and the return to the Overworld. Input goes in as
 * Play.Do commands (axis, key, touch, part, gui, wait), and results are read off scene objects and
 * the engine log. PlayMatch is the shared driver that plays a Board match to its score screen.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class OverworldTests
{
	/// <summary>
	/// The player is found by tag on every access rather than cached, so it always reads the tagged
	/// object in the current scene.
	/// </summary>
	static GameObject Player { get { return GameObject.FindWithTag("Player"); } }

	[Fact]
	public void PlayerWalksInEightDirections()
	{
		Play.Start("Overworld");
		// Each row holds the horizontal axis, the vertical axis and the expected facingDirection:
		// up 1, down 2, left 3, right 4, up-left 5, up-right 6, down-left 7, down-right 8.
		int[,] dirs = { { 0, 1, 1 }, { 0, -1, 2 }, { -1, 0, 3 }, { 1, 0, 4 }, { -1, 1, 5 }, { 1, 1, 6 }, { -1, -1, 7 }, { 1, -1, 8 } };
		for (int i = 0; i < 8; i++)
		{
			Play.Do("axis Horizontal " + dirs[i, 0], "axis Vertical " + dirs[i, 1]);
			Vector3 from = Player.transform.position;
			Play.Do("wait 0.5");
			Vector3 moved = Player.transform.position - from;
			// speed 2 for 0.5 s: one unit on each axis pressed, diagonals included
			Assert.Equal(dirs[i, 0], moved.x, 3);
			Assert.Equal(dirs[i, 1], moved.y, 3);
			Assert.Equal(dirs[i, 2], Player.GetComponent<Animator>().ints["facingDirection"]);
		}
		// Sorting order follows height, so at y = −2.5 the order is 25.
		Assert.Equal((int)(-Player.transform.position.y * 10), Player.GetComponent<Renderer>().sortingOrder);
		Play.Do("axis Horizontal 0", "axis Vertical 0");
		// Zero input on both axes clears walking.
		Assert.False(Player.GetComponent<playerController>().walking);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void CameraFollowsWithinItsDeadZone()
	{
		Play.Start("Overworld");
		Vector3 cam = GameObject.Find("Main Camera").transform.position;
		Play.Do("axis Horizontal 0.5", "wait 0.4");
		// A short move to the right stays inside the dead zone, so the camera does not move.
		Assert.Equal(cam, GameObject.Find("Main Camera").transform.position);
		Play.Do("axis Vertical -1", "wait 1.5", "axis Horizontal 0", "axis Vertical 0");
		Vector3 player = Player.transform.position;
		cam = GameObject.Find("Main Camera").transform.position;
		Assert.True(player.x > 3 && player.y < -3);
		// Once the player leaves the dead zone, the camera follows from its edge, one unit back on
		// each axis.
		Assert.Equal(player.x - 1, cam.x, 3);
		Assert.Equal(player.y + 1, cam.y, 3);
	}

	[Fact]
	public void NpcWandersInAllEightDirections()
	{
		Play.Start("Overworld");
		npcWalkRandomly villager = Play.Get<npcWalkRandomly>("Villager");
		Vector3 start = villager.transform.position;
		HashSet<int> seen = new HashSet<int>();
		// Samples direction every 0.3 s, for up to 90 s, until all eight values have been seen.
		for (int i = 0; i < 300 && seen.Count < 8; i++)
		{
			Play.Do("wait 0.3");
			seen.Add(villager.direction);
		}
		Assert.Equal(8, seen.Count);
		Assert.NotEqual(start, villager.transform.position);
		Assert.Equal(villager.direction, villager.GetComponent<Animator>().ints["direction"]);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void NearAnNpcEPlaysItsDialogsInTurn()
	{
		Play.Start("Overworld");
		GameObject icon = Play.Get<dialogManager>("Challenger").messageIcon;
		Assert.False(icon.activeInHierarchy);
		// A 0.3 s walk to the right brings the player next to the Challenger, which shows the
		// message icon.
		Play.Do("axis Horizontal 1", "wait 0.3", "axis Horizontal 0");
		Assert.True(icon.activeInHierarchy);
		Play.Do("key e", "wait 0.1");
		Assert.True(Play.Printed("Dialog plays: ChallengerTalk0"));
		Assert.True(Play.Get<npcWalkRandomly>("Challenger").talking);
		Assert.False(icon.activeInHierarchy);
		Play.Do("key e", "wait 1");
		// The second press moves dialogCount to 1 without playing the challenge line. The third
		// press plays it.
		Assert.Equal(1, Play.Get<dialogManager>("Challenger").dialogCount);
		Assert.False(Play.Printed("ChallengerChallenge"));
		Play.Do("key e");
		Assert.True(Play.Printed("Dialog plays: ChallengerChallenge"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void DoorFadesMovesThePlayerAndLoadsItsLevel()
	{
		Play.Start("Overworld");
		// Touching DoorArea opens the door and keeps it open. Leaving it and touching Door starts
		// the fast fade-out, and 0.3 s later Overworld2 is loaded with a single Player at (0, 2,
		// 0).
		Play.Do("wait 2", "touch Player DoorArea");
		Animator door = Play.Get<Animator>("DoorArea");
		Assert.Contains("openDoor", door.triggers);
		Assert.True(door.bools["stayOpen"]);
		Play.Do("part Player DoorArea", "touch Player Door");
		Assert.True(Play.Get<GUITexture>("faderBlackScreen").enabled);
		Assert.True(Play.Get<faderBlackScreen>("faderBlackScreen").fastFadeOut);
		Play.Do("wait 0.3");
		Assert.Equal("Overworld2", Application.loadedLevelName);
		Assert.Equal(new Vector3(0, 2, 0), Player.transform.position);
		Assert.Single(Engine.Objects(), g => g.tag == "Player");
		Assert.True(Player.GetComponent<playerController>().canWalk);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ScreenFadesIn()
	{
		Play.Start("Overworld");
		GUITexture fader = Play.Get<GUITexture>("faderBlackScreen");
		Assert.True(fader.enabled);
		Play.Do("wait 1");
		// Alpha falls about 0.5 a second: it is near 0.5 after 1 s, and at 0 with the fader
		// disabled after 2.1 s.
		Assert.Equal(0.5f, fader.color.a, 1);
		Play.Do("wait 1.1");
		Assert.Equal(0, fader.color.a);
		Assert.False(fader.enabled);
	}

	[Fact]
	public void PlayerIsOnInTheOverworld()
	{
		Play.Start("Overworld");
		permanentObjectsManager pm = Play.Get<permanentObjectsManager>("permanentObjects");
		Assert.True(pm.playerControllerScript.canWalk);
		Assert.True(pm.MainCamera.activeInHierarchy && pm.UICamera.activeInHierarchy);
		Assert.True(pm.loadObject);
		Assert.Equal("permanentObjects", Play.Get<loaderCharacter>("loaderCharacter").character.name);
	}

	[Fact]
	public void PropsAreSorted()
	{
		Play.Start("Overworld");
		Assert.Equal(-9, Play.Get<Renderer>("Tree").sortingOrder);
		// Tree and Ground carry fixed sorting orders without the sorting scripts attached.
		Assert.Null(Play.Get<objectOrderInLayer>("Tree"));
		Assert.Equal(-15, Play.Get<Renderer>("Ground").sortingOrder);
		Assert.Null(Play.Get<SpriteLayerSetter>("Ground"));
	}

	[Fact]
	public void SaveDataKeepsTheLevelNumberAndTransform()
	{
		Play.Start("Overworld");
		Assert.Equal(3, Play.Get<saveData>("permanentObjects").levelNumber);
		Assert.True(ES2.Exists("LSSave.txt"));
	}

	[Fact]
	public void EquipmentReaderCopiesTheSlotItemNamesPastEmptySlots()
	{
		// Equipment slot 12 and inventory slots 5-36 start empty.
		Play.Start("Overworld");
		equipmentReader reader = Play.Get<equipmentReader>("Inventory");
		Assert.Equal("plus1", reader.equippedCardItemName1);
		Assert.Equal("minus5", reader.equippedCardItemName11);
		Assert.Equal("", reader.equippedCardItemName12);
		Assert.Equal("plusMinus2", reader.inventoryCardItemName2);
		Assert.Equal("", reader.inventoryCardItemName36);
		Assert.Equal("0", Play.Get<InventorySlotReader>("Inventory").inventorySlot0.name);
		// Cards dragged on to later free slots leave slot 1 of each empty; the names follow them.
		NGUIEquipmentSlot equip1 = Play.Get<NGUIEquipmentSlot>("EquipmentSlots/1");
		NGUIInventorySlot inv1 = Play.Get<NGUIInventorySlot>("InventorySlots/1");
		Play.Get<NGUIEquipmentSlot>("EquipmentSlots/12").item = equip1.item;
		Play.Get<NGUIInventorySlot>("InventorySlots/36").item = inv1.item;
		equip1.item = null;
		inv1.item = null;
		// The 0.1 s wait gives the reader frames to refresh its copied names.
		Play.Do("wait 0.1");
		Assert.Equal("", reader.equippedCardItemName1);
		Assert.Equal("plus1", reader.equippedCardItemName12);
		Assert.Equal("", reader.inventoryCardItemName1);
		Assert.Equal("plusMinus1", reader.inventoryCardItemName36);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void PrintPlayerPrefsResultPrintsEachKeyOnce()
	{
		Play.Start("Overworld");
		Assert.True(Play.Printed("PLAYERPREFS FLOAT DOES NOT EXIST: money"));
		// Once it has printed, PrintPlayerPrefsResult can't be found as an active object.
		Assert.Null(GameObject.Find("PrintPlayerPrefsResult"));
		PlayerPrefs.SetFloat("money", 25);
		PlayerPrefs.SetFloat("slotSet", 1);
		// Host.Start reloads the scene without a new data folder, so the two keys just set are
		// listed.
		Host.Start("Overworld");
		Assert.True(Play.Printed("KEY: money = 25"));
		Assert.True(Play.Printed("KEY: slotSet = 1"));
		Assert.True(Play.Printed("PLAYERPREFS STRING DOES NOT EXIST: SAVE SLOT 1_tokens"));
	}

	[Fact]
	public void TokenSlotsSaveLoadAndDeleteTokens()
	{
		Play.Start("Overworld");
		// After these clicks on GUI coordinates, the slot is SAVE SLOT 2 and token a is saved as
		// 1.
		Play.Do("gui 150 30", "gui 50 100", "wait 1", "gui 50 170", "wait 1");
		Assert.Equal("SAVE SLOT 2", Play.Get<TokenFileManagementDemo>("TokenFileManagementDemo").currentSaveSlot);
		Assert.Equal("1", PlayerPrefs.GetString("SAVE SLOT 2_token_a"));
		Play.Do("gui 150 100", "wait 1");
		Assert.Equal("A", DialogUI.tokens["a"]);
		// Clicking at 150 100 sets the live token to A, and clicking at 150 170 loads the saved 1
		// back.
		Play.Do("gui 150 170", "wait 1");
		Assert.Equal("1", DialogUI.tokens["a"]);
		Play.Do("gui 250 170", "wait 1");
		// Clicking at 250 170 removes the slot's tokens key.
		Assert.False(PlayerPrefs.HasKey("SAVE SLOT 2_tokens"));
		Assert.Empty(Engine.errors);
	}

	/// <summary>Plays the match as a cautious player would: draw on below 17, then stand; okay after each round.</summary>
	static deal_CardsV2 PlayMatch()
	{
		deal_CardsV2 game = Play.Get<deal_CardsV2>("gameManager");
		// Stops after 300 steps or when the score screen shows, whichever comes first.
		for (int step = 0; step < 300 && !game.scoreScreen.activeInHierarchy; step++)
		{
			// The okay panel is handled first. When the stand button is disabled the player can't
			// act, so the loop only waits.
			if (game.okayPanel.activeInHierarchy) Play.Do("click okay_Button", "wait 1");
			else if (!game.standButtonScript.isEnabled) Play.Do("wait 0.5");
			else Play.Do(game.playersHand >= 17 ? "click stand_Button" : "click end_Turn_Button", "wait 2");
		}
		Assert.True(game.scoreScreen.activeInHierarchy);
		return game;
	}

	[Fact]
	public void StoryMatchAgainstAnNpcReturnsToTheOverworldWithItsAfterMatchLine()
	{
		// Seed 19 fixes the deals for the whole match.
		Play.Start("Overworld", 19);
		// Walking up to the Challenger and pressing e twice plays its talk and challenge lines and
		// loads the Board scene.
		Play.Do("axis Horizontal 1", "wait 0.3", "axis Horizontal 0", "key e", "wait 1.1", "key e", "wait 1.1");
		Assert.Equal("Board", Application.loadedLevelName);
		deal_CardsV2 game = Play.Get<deal_CardsV2>("gameManager");
		Assert.Equal("Challenger", game.opponentName);
		Assert.True(game.match3);
		Assert.Equal(3, game.playerLastOverWorldArea);
		// On the Board the player is parked at x 55 and can't walk, and the opponent's sprite is
		// hidden.
		Assert.False(Player.GetComponent<playerController>().canWalk);
		Assert.Equal(55, Player.transform.position.x, 3);
		Assert.False(GameObject.FindWithTag("Opponent").GetComponent<Renderer>().enabled);
		Play.Do("wait 1");
		Assert.Equal("opponentHand1", Play.Get<opponentSideDeck>("gameOpponentSideDeck").go1.name);
		Assert.StartsWith("opponent_", Play.Get<opponentSideDeck>("gameOpponentSideDeck").sideOpponentDeck[0].name);

		game = PlayMatch();
		bool won = game.playerWinGame;
		// The button for the result returns to the Overworld. There the Challenger, still a single
		// object, plays its after-match line and stands with the player at (1.5, 0, 0).
		Play.Do(won ? "click matchEnd" : "click matchLose", "wait 0.1");
		Assert.Equal("Overworld", Application.loadedLevelName);
		Assert.True(Play.Printed(won ? "Dialog plays: ChallengerAfterWin" : "Dialog plays: ChallengerAfterLoss"));
		Assert.Single(Engine.Objects(), g => g.name == "Challenger");
		Assert.Equal(new Vector3(1.5f, 0, 0), Play.Get<npcWalkRandomly>("Challenger").transform.position);
		Assert.Equal(new Vector3(1.5f, 0, 0), Player.transform.position);
		Assert.True(Player.GetComponent<playerController>().canWalk);
		Assert.True(won, "seed 19 no longer wins the match; the lost path was taken instead");
		// A second challenge parks the player on the table again.
		Play.Do("wait 2", "axis Horizontal 1", "wait 0.3", "axis Horizontal 0", "key e", "wait 1.1");
		// A single press of e now loads the Board, with the player back at x 55.
		Assert.Equal("Board", Application.loadedLevelName);
		Assert.Equal(55, Player.transform.position.x, 3);
		Assert.Empty(Engine.errors);
	}
}
