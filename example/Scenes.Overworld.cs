// The 2D overworld levels: "Overworld" (index 3) and "Overworld2" (index 7), the level the door
// leads to. The permanent objects (player, cameras, saveData) are kept across loads
// (loadObject set, as loaderCharacter leaves it); a level builds them only when none came along.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	static void Overworld()
	{
		Level(3);
		FaderBlackScreen();
		OverworldPlayer(new Vector3(0, 0, 0));
		Obj("loaderCharacter", null, typeof(loaderCharacter)).GetComponent<loaderCharacter>().characterName = "permanentObjects";

		// The challenger stands by the start; two talks advance its counter, then it challenges.
		GameObject challenger = Npc("Challenger", new Vector3(1.5f, 0, 0), false);
		challenger.tag = "Opponent";
		dialogManager cd = challenger.GetComponent<dialogManager>();
		cd.thisOpponentName = "Challenger";
		cd.oneLiner = "Let's see your side deck.";
		cd.round3WinLine = "Lucky draw.";
		cd.round3LoseLine = "Told you.";
		cd.aboutToWin = "One more and it's mine.";
		cd.aboutToLose = "Hold on...";
		cd.scoreScreenWinLine = "Well played.";
		cd.scoreScreenLoseLine = "Better luck next time.";
		cd.portraitHappyBattle = new Sprite("challengerHappyBattle");
		cd.portraitUpsetBattle = new Sprite("challengerUpsetBattle");
		cd.portraitHappyScore = new Sprite("challengerHappyScore");
		cd.portraitUpsetScore = new Sprite("challengerUpsetScore");
		cd.dialogToTrigger0 = Dialog(challenger, "ChallengerTalk0", new[] { "Challenger: Nice day for a game." }, Msg("Challenger", "DialogueCounter"));
		cd.dialogToTrigger1 = Dialog(challenger, "ChallengerChallenge", new[] { "Challenger: A card game, you and me, best of three!" },
			Msg("Challenger", "BattleOn"), Msg("permanentObjects", "BattleOn"));
		cd.dialogToTrigger1.loadLevelOnEnd = "Board";
		cd.dialogToTriggerWin0 = Dialog(challenger, "ChallengerAfterWin", new[] { "Challenger: You beat me fair and square." });
		cd.dialogToTriggerLose0 = Dialog(challenger, "ChallengerAfterLoss", new[] { "Challenger: Come back when you've practised." });
		NPCdeck deck = Obj("NPCimportData", challenger, typeof(NPCdeck)).GetComponent<NPCdeck>();
		effect = Engine.Prefab(Obj("cardEffect"));
		foreach (string kind in new[] { "value2plus", "value3minus", "plusMinus1", "value4plus", "value1minus", "plusMinus2" }) deck.sideOpponentDeckz.Add(OpponentCard(kind));
		deck.NPCmatch3 = true;

		// A villager far off, wandering in all eight directions, with one line to say.
		GameObject villager = Npc("Villager", new Vector3(-8, 5, 0), true);
		villager.GetComponent<dialogManager>().dialogToTrigger0 = Dialog(villager, "VillagerTalk0", new[] { "Villager: The challenger never turns down a game." });

		Door2D("Door", new Vector3(0, -4, 0), "Overworld2", 0, 2);

		// Props: sorted once by height, or set to a fixed layer.
		GameObject tree = Obj("Tree", null, typeof(Renderer), typeof(objectOrderInLayer));
		tree.transform.position = new Vector3(3, 1.25f, 0);
		tree.GetComponent<objectOrderInLayer>().additionalLayer = 3;
		Obj("Ground", null, typeof(Renderer), typeof(SpriteLayerSetter)).GetComponent<SpriteLayerSetter>().sortingLayerName = "Background";

		PrintPlayerPrefsResult prefs = Obj("PrintPlayerPrefsResult", null, typeof(PrintPlayerPrefsResult)).GetComponent<PrintPlayerPrefsResult>();
		prefs.keysToCheckString = new[] { "SAVE SLOT 1_tokens" };
		prefs.keysToCheckFloat = new[] { "money", "playerHealth", "slotSet" };

		EquipmentInventory();
		TokenDemo();
	}

	/// <summary>The second level, behind the door: its own level number, a fader and a door back.</summary>
	static void Overworld2()
	{
		Level(7);
		FaderBlackScreen();
		OverworldPlayer(new Vector3(0, 2, 0));
		Door2D("Door", new Vector3(0, 3, 0), "Overworld", 0, -3);
	}

	static void Level(int index)
	{
		GameObject level = Obj("LevelSelecter", null, typeof(levelScript));
		level.tag = "LevelSelecter";
		level.GetComponent<levelScript>().currentLevel = index;
	}

	static GameObject FaderBlackScreen()
	{
		GameObject fader = Obj("faderBlackScreen", null, typeof(GUITexture), typeof(faderBlackScreen));
		fader.GetComponent<GUITexture>().color = new Color(0, 0, 0, 1);
		fader.GetComponent<GUITexture>().texture = new Texture("black");
		return fader;
	}

	/// <summary>The kept root: saveData, permanentObjectsManager, the player with its camera target, the cameras.</summary>
	static void OverworldPlayer(Vector3 playerAt)
	{
		if (GameObject.FindWithTag("permanentObjects") != null) return;
		GameObject root = Obj("permanentObjects", null, typeof(saveData), typeof(permanentObjectsManager));
		root.tag = "permanentObjects";
		GameObject player = Obj("Player", root, typeof(Animator), typeof(Renderer), typeof(Collider2D), typeof(playerController));
		player.tag = "Player";
		player.transform.position = playerAt;
		playerController pc = player.GetComponent<playerController>();
		pc.speed = 2;
		pc.portraitHappyBattle = new Sprite("playerHappyBattle");
		pc.portraitUpsetBattle = new Sprite("playerUpsetBattle");
		pc.portraitHappyScore = new Sprite("playerHappyScore");
		pc.portraitUpsetScore = new Sprite("playerUpsetScore");
		Obj("CM_02", player).transform.position = playerAt;
		GameObject cam = Obj("Main Camera", root, typeof(Camera), typeof(playerCamera));
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(playerAt.x, playerAt.y, -10);
		cam.GetComponent<playerCamera>().deadZone = 1;
		cam.GetComponent<playerCamera>().followVertical = true;
		GameObject ui = Obj("UICamera", root, typeof(Camera));
		saveData save = root.GetComponent<saveData>();
		save.thisPlayerName = "Player";
		permanentObjectsManager pm = root.GetComponent<permanentObjectsManager>();
		pm.MainCamera = cam;
		pm.UICamera = ui;
		pm.saveDataScript = save;
		pm.loadObject = true;
	}

	/// <summary>An NPC: walker with its shadow and animator, dialogManager with a message icon.</summary>
	static GameObject Npc(string name, Vector3 at, bool wanders)
	{
		GameObject npc = Obj(name, null, typeof(Animator), typeof(Renderer), typeof(npcWalkRandomly), typeof(dialogManager));
		npc.transform.position = at;
		Obj("ShadowPersonReady", npc, typeof(Renderer));
		npc.GetComponent<npcWalkRandomly>().canMove = wanders;
		npc.GetComponent<npcWalkRandomly>().afterBattleCanMove = wanders;
		dialogManager dm = npc.GetComponent<dialogManager>();
		dm.messageIcon = Obj("messageIcon", npc, typeof(Renderer));
		dm.proximity = 1;
		return npc;
	}

	static DialogMessage Msg(string target, string method) { return new DialogMessage(target, method); }

	/// <summary>A dialog (DialogController) under parent: its lines and the messages it sends when it ends.</summary>
	static DialogController Dialog(GameObject parent, string name, string[] lines, params DialogMessage[] onEnd)
	{
		DialogController d = Obj(name, parent, typeof(DialogController)).GetComponent<DialogController>();
		d.lines = lines;
		d.sendOnEnd = new List<DialogMessage>(onEnd);
		return d;
	}

	/// <summary>A 2D door: a solid collider that sends the player on, and a trigger area that opens it.</summary>
	static void Door2D(string name, Vector3 at, string scene, float x, float y)
	{
		GameObject door = Obj(name, null, typeof(Collider2D), typeof(doorManager));
		door.transform.position = at;
		doorManager dm = door.GetComponent<doorManager>();
		dm.sceneName = scene;
		dm.teleportX = x;
		dm.teleportY = y;
		GameObject area = Obj(name + "Area", door, typeof(Collider2D), typeof(Animator), typeof(doorAnimation));
		area.GetComponent<Collider2D>().isTrigger = true;
	}

	/// <summary>The NGUI inventory equipmentReader reads: 12 equipment slots, the last one free, and 36 inventory slots, cards in the first 4; slot "0" for InventorySlotReader.</summary>
	static void EquipmentInventory()
	{
		GameObject inventory = Obj("Inventory", null, typeof(NGUIInventory), typeof(equipmentReader), typeof(InventorySlotReader));
		GameObject equipment = Obj("EquipmentSlots", inventory);
		for (int i = 1; i <= 12; i++)
			Obj(i.ToString(), equipment, typeof(NGUIEquipmentSlot)).GetComponent<NGUIEquipmentSlot>().item = i < 12 ? new NGUIItem((i <= 6 ? "plus" : "minus") + ((i - 1) % 6 + 1)) : null;
		GameObject slots = Obj("InventorySlots", inventory);
		for (int i = 1; i <= 36; i++)
			Obj(i.ToString(), slots, typeof(NGUIInventorySlot)).GetComponent<NGUIInventorySlot>().item = i <= 4 ? new NGUIItem("plusMinus" + i) : null;
		Obj("0", slots, typeof(UISprite));
	}

	/// <summary>The dialog token demo: its set / save / load / delete dialogs are prefabs it copies and plays.</summary>
	static void TokenDemo()
	{
		TokenFileManagementDemo demo = Obj("TokenFileManagementDemo", null, typeof(TokenFileManagementDemo)).GetComponent<TokenFileManagementDemo>();
		demo.set123 = TokenDialog("SetTokens123", new[] { "a=1", "b=2", "c=3" }, "");
		demo.setABC = TokenDialog("SetTokensABC", new[] { "a=A", "b=B", "c=C" }, "");
		demo.setXYZ = TokenDialog("SetTokensXYZ", new[] { "a=X", "b=Y", "c=Z" }, "");
		demo.save = TokenDialog("SaveTokens", new string[0], "save");
		demo.load = TokenDialog("LoadTokens", new string[0], "load");
		demo.delete = TokenDialog("DeleteTokens", new string[0], "delete");
	}

	static GameObject TokenDialog(string name, string[] tokens, string tokenFile)
	{
		DialogController d = Engine.Prefab(Obj(name, null, typeof(DialogController))).GetComponent<DialogController>();
		d.lines = new[] { name };
		d.setTokens = tokens;
		d.tokenFile = tokenFile;
		return d.gameObject;
	}
}
