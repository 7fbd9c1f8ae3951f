// The card game's scenes: "StartMenu" (index 1) and "Board" (index 2), with the card prefabs.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Adds by Type and casts back, so T needs no new() constraint, as With does.
	/// </summary>
	static T Add<T>(GameObject g) where T : Component { return (T)g.AddComponent(typeof(T)); }

	/// <summary>
	/// Sets a public field by its name; the many numbered fields below, such as pPos1 to pPos9 and
	/// position31, are filled this way. GetField returns null for a missing name, so SetValue would
	/// then throw.
	/// </summary>
	static void Set(object target, string field, object value) { target.GetType().GetField(field).SetValue(target, value); }

	static GameObject At(string name, GameObject parent, float x, float y)
	{
		GameObject g = Obj(name, parent);
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	static GameObject Label(string name, GameObject parent) { return Obj(name, parent, typeof(UILabel)); }

	// ---- StartMenu ----

	static void StartMenu()
	{
		// The start window holds the arcade and free-play windows as children, and its controller
		// gets both.
		GameObject window = Obj("StartWindow", null, typeof(startWindowController));
		GameObject arcade = Obj("ArcadeWindow", window);
		GameObject free = Obj("FreePlayWindow", window);
		startWindowController controller = window.GetComponent<startWindowController>();
		controller.arcadeModeWindow = arcade;
		controller.freePlayWindow = free;
		// Each tab button sets the flag for its own window.
		Button("ArcadeTab", window, typeof(startWindowTabs)).GetComponent<startWindowTabs>().arcadeTab = true;
		Button("FreePlayTab", window, typeof(startWindowTabs)).GetComponent<startWindowTabs>().freePlayTab = true;
		GameObject start = Button("StartButton", window);
		// The arcade close button gets the arcade window, the start button and that button's
		// UIButton.
		closeArcadeWindow close = Button("CloseArcade", arcade, typeof(closeArcadeWindow)).GetComponent<closeArcadeWindow>();
		close.arcadeWindow = arcade;
		close.startButton = start;
		close.startButtonScript = start.GetComponent<UIButton>();
		Button("FreePlay", free, typeof(freePlayMode));
		Button("Exit", window, typeof(exitGame));

		// The arcade challenge panels, locked but for what saveData finds unlocked.
		effect = Engine.Prefab(Obj("cardEffect"));
		// Thirteen panels, named 01 to 13 by ToString("00"), each with three star slots, a total
		// score label, a lock and a disabled button tied to challenger n.
		for (int n = 1; n <= 13; n++)
		{
			string nn = n.ToString("00");
			GameObject root = Obj(nn, arcade), stars = Obj("Stars", root);
			for (int k = 1; k <= 3; k++) Obj("Star" + k, Obj("StarSlot0" + k, stars));
			Obj("TotalScore", Obj("TotalScoreSprite", root), typeof(UILabel));
			Obj("Lock", root);
			GameObject button = Button("Button", root, typeof(arcadeMode));
			button.GetComponent<arcadeMode>().challenger = Challenger(n);
			button.GetComponent<UIButton>().isEnabled = false;
		}
		Level(1);
		OverworldPlayer(new Vector3(0, 0, 0));
	}

	/// <summary>Arcade challenger N: an "Opponent" NPC kept into Board, with its match settings and the decks of both sides.</summary>
	static GameObject Challenger(int n)
	{
		// Named like challenger07 and tagged Opponent; its lines are built from n.
		GameObject npc = Obj("challenger" + n.ToString("00"), null, typeof(Renderer), typeof(Animator), typeof(dialogManager), typeof(npcWalkRandomly));
		npc.tag = "Opponent";
		npc.GetComponent<npcWalkRandomly>().challenger = true;
		dialogManager talk = npc.GetComponent<dialogManager>();
		talk.thisOpponentName = "Challenger " + n;
		talk.oneLiner = "Challenger " + n + " sits down at the table.";
		talk.scoreScreenWinLine = "Challenger " + n + " takes the match.";
		talk.scoreScreenLoseLine = "Challenger " + n + " tips its hat.";
		talk.loseThreeInARowLine = "Three in a row? Luck.";
		talk.winThreeInARowLine = "Three in a row for me.";
		NPCdeck deck = Obj("NPCimportData", npc, typeof(NPCdeck)).GetComponent<NPCdeck>();
		playerDeck mine = Obj("PlayerImportDataChallenger", npc, typeof(playerDeck)).GetComponent<playerDeck>();
		foreach (string[] k in SideKinds())
		{
			// specialTiePlusMinus kinds go into neither deck.
			if (k[0].StartsWith("specialTiePlusMinus")) continue;
			// Odd challengers get every remaining kind and even ones only the value cards, 28
			// against 14 (7 plus, 7 minus); the player's imported deck always gets all 28.
			if (n % 2 == 1 || k[0].StartsWith("value")) deck.sideOpponentDeckz.Add(OpponentCard(k[0]));
			mine.playerDeckz.Add(HandCard(k[0], k[1]));
		}
		// Four challengers to each match length, 3 to 9; the last ones see the player's hand.
		Set(deck, "NPCmatch" + (3 + 2 * Math.Min(3, (n - 1) / 4)), true);
		deck.NPCchallengerMode = true;
		deck.NPCchallengerNumber = n;
		// XRAY is on for challengers 12 and 13 only.
		deck.NPCchallengerXRAY = n >= 12;
		return Engine.Prefab(npc);
	}

	// ---- card prefabs ----

	static GameObject effect;

	/// <summary>A card as it lies on the table: its value(s), its effect and a blank face.</summary>
	static GameObject Card(string name, int number, int number2 = 0)
	{
		// Every card prefab has a renderer, a card_Value with one or two numbers (number2 defaults
		// to 0) and the shared effect.
		GameObject g = Obj(name, null, typeof(Renderer), typeof(card_Value), typeof(InstantiateOnObject));
		card_Value v = g.GetComponent<card_Value>();
		v.cardNumber = number;
		v.cardNumber2 = number2;
		g.GetComponent<InstantiateOnObject>().specialEffect = effect;
		return Engine.Prefab(g);
	}

	/// <summary>The side-card kinds, with the card_Value flag that names each in CardDetection.</summary>
	static IEnumerable<string[]> SideKinds()
	{
		// Four kinds for each number from 1 to 7, then seven specials: 35 pairs of kind and flag,
		// e.g. value3minus with RedCard3.
		for (int n = 1; n <= 7; n++)
		{
			yield return new[] { "value" + n + "plus", "BlueCard" + n };
			yield return new[] { "value" + n + "minus", "RedCard" + n };
			yield return new[] { "plusMinus" + n, "BlueRedCard" + n };
			yield return new[] { "specialTiePlusMinus" + n, "SpecialPointTier" + n };
		}
		foreach (string s in new[] { "Plus15", "Plus26", "Minus15", "Minus26" }) yield return new[] { "special" + s, "Special" + s };
		yield return new[] { "specialSubtract", "SpecialSingle" };
		yield return new[] { "specialDouble", "SpecialDouble" };
		yield return new[] { "specialTie", "SpecialTriple" };
	}

	/// <summary>A side card's two faces, as its name says: +N, -N, +N/-N, the two numbers of a special, ±1 for the tie.</summary>
	static int[] Faces(string kind)
	{
		// The digits of the name give a and b: a single digit is used for both, and no digits give
		// 1, as for the tie, double and subtract kinds.
		string digits = new string(kind.Where(char.IsDigit).ToArray());
		int a = digits.Length > 0 ? digits[0] - '0' : 1, b = digits.Length > 1 ? digits[1] - '0' : a;
		// Negative for minusPlus, specialMinus and names ending in minus; the sign applies to both
		// faces unless the card is two-way, where the second face flips it.
		int sign = kind.StartsWith("minusPlus") || kind.StartsWith("specialMinus") || kind.EndsWith("minus") ? -1 : 1;
		if (kind == "specialDouble" || kind == "specialSubtract") return new[] { 0, 0 };
		bool either = kind.StartsWith("plusMinus") || kind.StartsWith("minusPlus") || kind.StartsWith("specialTie");
		// Traced: value3minus gives -3, -3; plusMinus4 gives 4, -4; specialPlus26 gives 2, 6;
		// specialMinus15 gives -1, -5; specialTie has no digits, so 1, -1.
		return new[] { sign * a, either ? -sign * a : sign * b };
	}

	/// <summary>A button that plays a table card (placePlayerCard, or placePlusMinus under a two-face card).</summary>
	static GameObject Play(string name, GameObject parent, GameObject master, int value, bool tie, string flag)
	{
		GameObject b = Button(name, parent);
		// Without a master card it plays directly; with one, it is a face panel of that card and
		// points back at it through MasterCard.
		MonoBehaviour place = master == null ? (MonoBehaviour)Add<placePlayerCard>(b) : Add<placePlusMinus>(b);
		// Each button gets its own table card, named after the value, e.g. table-3 for a minus
		// three.
		Set(place, "thiscard", Card("table" + value, value));
		Set(place, "tieBreaker", tie);
		// flag is the place code from HandCard, such as R3 or BR5, set true as a field on the
		// placing script.
		Set(place, flag, true);
		if (master != null) Set(place, "MasterCard", master);
		return b;
	}

	/// <summary>The player's hand card of a kind: an NGUI button with the scripts that play it.</summary>
	static GameObject HandCard(string kind, string flag)
	{
		int[] faces = Faces(kind);
		string n = new string(kind.Where(char.IsDigit).ToArray());
		// Place codes: value3plus gives B3, value3minus R3, plusMinus5 BR5, specialTiePlusMinus2
		// SSPT2, specialTie ST, specialDouble SD, specialSubtract SS; specialPlus15 takes the
		// letter after special, giving SP15, and specialMinus26 gives SM26.
		string place = kind.StartsWith("value") ? (faces[0] > 0 ? "B" : "R") + n : kind.StartsWith("plusMinus") ? "BR" + n : kind.StartsWith("specialTiePlusMinus") ? "SSPT" + n
			: kind == "specialTie" ? "ST" : kind == "specialDouble" ? "SD" : kind == "specialSubtract" ? "SS" : "S" + kind.Substring(7, 1) + n;
		// Value cards and the tie card are placing buttons themselves; the other kinds are plain
		// buttons given one of the scripts below.
		bool single = kind.StartsWith("value") || kind == "specialTie";
		GameObject g = single ? Play(kind, null, null, faces[0], kind == "specialTie", place) : Button(kind, null);
		card_Value v = Add<card_Value>(g);
		v.cardNumber = faces[0];
		v.cardNumber2 = faces[1];
		// flag is the kind's CardDetection name from SideKinds, e.g. BlueCard3.
		Set(v, flag, true);
		Add<InstantiateOnObject>(g).specialEffect = effect;
		if (kind.StartsWith("plusMinus") || kind.StartsWith("specialTiePlusMinus"))
		{
			switchCards s = Add<switchCards>(g);
			// Both faces become Play panels under this card, with the tie flag set only for
			// specialTiePlusMinus; the minus face starts hidden.
			s.plusCardPanel = Play("plus", g, g, faces[0], kind.StartsWith("special"), place);
			s.minusCardPanel = Play("minus", g, g, faces[1], kind.StartsWith("special"), place);
			s.minusCardPanel.SetActive(false);
		}
		else if (kind.StartsWith("specialPlus") || kind.StartsWith("specialMinus"))
		{
			// Specials with two numbers get a display panel and two hidden panels, one for each
			// number.
			switchCardsSpecial s = Add<switchCardsSpecial>(g);
			s.displayCardPanel = Obj("display", g);
			s.firstCardPanel = Play("first", g, g, faces[0], false, place);
			s.secondCardPanel = Play("second", g, g, faces[1], false, place);
			s.firstCardPanel.SetActive(false);
			s.secondCardPanel.SetActive(false);
		}
		else if (!single)
		{
			// Only specialDouble and specialSubtract reach here: the card is its own MasterCard,
			// plays a value-0 table card and sets SD or SS.
			placeDouble d = Add<placeDouble>(g);
			d.subtractCard = kind == "specialSubtract";
			d.MasterCard = g;
			d.thiscard = Card("table" + kind, 0);
			Set(d, place, true);
		}
		return Engine.Prefab(g);
	}

	/// <summary>The opponent's side card of a kind: its faces, tie and double flags, as AIPlayCard reads them.</summary>
	static GameObject OpponentCard(string kind)
	{
		int[] faces = Faces(kind);
		GameObject g = Card("opponent_" + kind, faces[0], faces[1]);
		card_Value v = g.GetComponent<card_Value>();
		// tieBreaker covers both specialTie and specialTiePlusMinus, since StartsWith matches
		// either.
		v.tieBreaker = kind.StartsWith("specialTie");
		v.doubler = kind == "specialDouble";
		v.subtract = kind == "specialSubtract";
		v.opponentCard = true;
		return g;
	}

	/// <summary>A card laid out face up in a balanced match's preview, showing one flag.</summary>
	static GameObject Preview(string kind, string flag)
	{
		// Previews carry the value 0; only the flag tells which kind they show.
		GameObject g = Card("preview_" + kind, 0);
		Set(g.GetComponent<card_Value>(), flag, true);
		return g;
	}

	// ---- Board ----

	static void Board()
	{
		// Set again before any of the board's card prefabs are built, since each copies it.
		effect = Engine.Prefab(Obj("cardEffect"));
		Level(2);
		// One back-card prefab is handed to both side decks.
		GameObject back = Engine.Prefab(Obj("backCard", null, typeof(Renderer)));

		GameObject manager = Obj("gameManager");
		deal_CardsV2 game = Add<deal_CardsV2>(manager);
		// The main deck holds ten cards valued 1 to 10.
		for (int i = 1; i <= 10; i++) game.deck.Add(Card("card" + i, i));
		string[] order = { "1", "2", "3", "4", "5", "6", "7", "8", "9" };
		foreach (string i in order)
		{
			// Nine slots a side, player slots at y -2 and opponent slots at y 2, with x equal to
			// the slot number; each goes into the slot list and into its numbered Transform field.
			GameObject p = At("pPos" + i, null, int.Parse(i), -2), d = At("dPos" + i, null, int.Parse(i), 2);
			game.playerCardSlots.Add(p);
			game.OpponentCardSlots.Add(d);
			Set(game, "pPos" + i, p.transform);
			Set(game, "dPos" + i, d.transform);
		}
		foreach (string f in new[] { "playerTextMesh", "opponentTextMesh", "playerNameTextMesh", "opponentNameTextMesh" }) Set(game, f, Obj(f, null, typeof(TextMesh)).GetComponent<TextMesh>());
		foreach (string f in new[] { "playerTurnObject", "opponentTurnObject", "playerTurnObjectStanding", "opponentTurnObjectStanding", "tiePanel", "winPanel", "losePanel", "winMatchPanel", "loseMatchPanel" })
			Set(game, f, Obj(f));
		foreach (string f in new[] { "avatarLeftHappy", "avatarLeftUpset", "avatarRightHappy", "avatarRightUpset" }) Set(game, f, Obj(f, null, typeof(SpriteRenderer)));

		GameObject okay = Obj("okayPanel");
		game.okayPanel = okay;
		Button("okay_Button", okay, typeof(okay_Button));

		GameObject score = Obj("scoreScreen");
		game.scoreScreen = score;
		game.star1 = Obj("star1", score);
		game.star2 = Obj("star2", score);
		game.star3 = Obj("star3", score);
		foreach (string f in new[] { "totalScoreLabel", "opponentTextLabelScoreScreen", "labelHeaderCardPoints", "labelHeaderStandPoints", "labelHeaderRoundPoints", "labelHeaderBonusPoints",
			"labelTextFieldCardPoints", "labelTextFieldStandPoints", "labelTextFieldRoundPoints", "labelTextFieldBonusPoints" })
			Set(game, f + (f.StartsWith("opponent") ? "" : "UI"), Label(f, score).GetComponent<UILabel>());
		// The opponent's score label also fills its widget field.
		game.opponentTextWidgetScoreScreen = game.opponentTextLabelScoreScreen;
		game.opponentSpriteScoreUI2DSprite = Obj("opponentSpriteScore", score, typeof(UI2DSprite)).GetComponent<UI2DSprite>();
		game.playerSpriteScoreUI2DSprite = Obj("playerSpriteScore", score, typeof(UI2DSprite)).GetComponent<UI2DSprite>();
		Button("matchEnd", score, typeof(matchEnd));
		Button("matchLose", score, typeof(matchLose));
		Button("rematch", score, typeof(rematch));

		GameObject escape = Obj("escapePanel");
		game.escapePanel = escape;
		Button("escapeContinue", escape, typeof(escapeContinue)).GetComponent<escapeContinue>().escapePanel = escape;
		Button("escapeEscape", escape, typeof(escapeEscape));
		Button("exitGame", escape, typeof(exitGame));
		escape.SetActive(false);

		foreach (int m in new[] { 3, 5, 7, 9 })
		{
			GameObject set = Obj("matchSet" + m);
			Set(game, "matchSet" + m, set);
			Set(game, "specialEffect" + m, Engine.Prefab(Obj("specialEffect" + m)));
			// matchSetM holds M score markers per side, e.g. matchSet5 has playerScore51 to 55 and
			// opponentScore51 to 55.
			for (int i = 1; i <= m; i++)
			{
				Obj("playerScore" + m + i, set, typeof(Renderer));
				Obj("opponentScore" + m + i, set, typeof(Renderer));
			}
		}

		GameObject panel = Obj("ArcadePanel");
		game.arcadePanel = panel;
		foreach (int m in new[] { 3, 5, 7, 9 })
		{
			// Each length gets a plain and a balanced button, setting booleanMatchM or
			// booleanMatchBalancedM on its own SetMatchType.
			Set(Button("Match" + m, panel, typeof(SetMatchType)).GetComponent<SetMatchType>(), "booleanMatch" + m, true);
			Set(Button("Balanced" + m, panel, typeof(SetMatchType)).GetComponent<SetMatchType>(), "booleanMatchBalanced" + m, true);
		}
		panel.SetActive(false);

		Button("stand_Button", null, typeof(stand_Button));
		Button("end_Turn_Button", null, typeof(end_Turn));
		Obj("opponentSpeaking", null, typeof(UILabel));

		// The balanced previews lie on these spots; both side decks share them.
		int[] spots = { 31, 32, 33, 34, 51, 52, 53, 54, 55, 56, 57, 58, 71, 72, 73, 74, 75, 76, 77, 78, 79, 80, 91, 92, 93, 94, 95, 96, 97, 98, 99, 100, 101, 102 };
		// Keyed by spot number and placed at x = s % 10, so 31 lies at 1, 100 at 0 and 102 at 2.
		Dictionary<int, GameObject> spot = spots.ToDictionary(s => s, s => At("position" + s, null, s % 10, 0));

		GameObject opponentDeck = Obj("gameOpponentSideDeck");
		opponentSideDeck ai = Add<opponentSideDeck>(opponentDeck);
		for (int i = 1; i <= 4; i++) At("card_HHR" + i, null, i, 4);
		ai.backCard = back;
		GameObject playerDeck = Obj("gamePlayerSideDeck");
		playerSideDeck hand = Add<playerSideDeck>(playerDeck);
		hand.backCard = back;
		// Wired as in the inspector, since a story match starts the side decks from deal_CardsV2.Awake, before their own Awake / Start.
		ai.gameManager = hand.gameManager = manager;
		ai.script = hand.script = game;
		game.thePlayerSideDeck = playerDeck;
		game.thePlayerSideDeckScript = hand;
		// Four hand positions at y -4, each set into both deal_CardsV2 and playerSideDeck.
		for (int i = 1; i <= 4; i++)
		{
			GameObject h = At("playerHandPosition" + i, null, i, -4);
			Set(game, "playerHandPosition" + i, h);
			Set(hand, "pPos" + i, h);
		}
		foreach (int s in spots)
		{
			Set(ai, "position" + s, spot[s]);
			Set(hand, "position" + s, spot[s]);
		}
		foreach (string[] k in SideKinds())
		{
			// Each kind gives a hand card, set into the playerSideDeck field of the same name, and
			// a preview built with the kind's flag.
			GameObject mine = HandCard(k[0], k[1]), preview = Preview(k[0], k[1]);
			Set(hand, k[0], mine);
			hand.sideDeckArcadeAll.Add(mine);
			// Pools by prefix: value goes to BlueRed, plusMinus to PlusMinus, both tie kinds to
			// TieBreaker and the other specials to Yellow; the opponent side gets the same preview
			// in its matching pool.
			List<GameObject> pool = k[0].StartsWith("value") ? hand.sideDeckBlueRed : k[0].StartsWith("plusMinus") ? hand.sideDeckPlusMinus
				: k[0].StartsWith("specialTie") ? hand.sideDeckTieBreaker : hand.sideDeckYellow;
			pool.Add(preview);
			List<GameObject> theirs = k[0].StartsWith("value") ? ai.sideOpponentDeckBlueRed : k[0].StartsWith("plusMinus") ? ai.sideOpponentDeckPlusMinus
				: k[0].StartsWith("specialTie") ? ai.sideOpponentDeckTieBreaker : ai.sideOpponentDeckYellow;
			theirs.Add(preview);
			// The balanced decks start from the plain value cards; the previews add to them.
			if (k[0].StartsWith("value")) hand.sideDeckBalanced.Add(mine);
		}
		// The table's test buttons and the first prototype dealer.
		GameObject tests = Obj("testButtons");
		Button("placePlayerCards", tests, typeof(placePlayerCards)).GetComponent<placePlayerCards>().gameManager = manager;
		Button("placeOpponentCards", tests, typeof(placeOpponentCards)).GetComponent<placeOpponentCards>().gameManager = manager;
		opponentBlueCard blue = Button("opponentBlueCard", tests, typeof(opponentBlueCard)).GetComponent<opponentBlueCard>();
		blue.gameManager = manager;
		blue.thiscard = Card("table3", 3);
		playerHandScript summon = Button("playerHandScript", tests, typeof(playerHandScript)).GetComponent<playerHandScript>();
		summon.pPos1 = hand.pPos1;
		// value1plus was filled by the loop above, so this line must stay after it.
		summon.theCard = hand.value1plus;
		Button("enable_Buttons", tests, typeof(enable_Buttons));
		Button("disableButton", tests, typeof(disableButton));
		deal_Cards dealer = Button("deal_Cards", tests, typeof(deal_Cards)).GetComponent<deal_Cards>();
		dealer.deck = game.deck;
		foreach (string i in order)
		{
			// The prototype dealer reads the same nine pairs of Transforms back from deal_CardsV2
			// by field name.
			Set(dealer, "pPos" + i, typeof(deal_CardsV2).GetField("pPos" + i).GetValue(game));
			Set(dealer, "dPos" + i, typeof(deal_CardsV2).GetField("dPos" + i).GetValue(game));
		}

		// Picks the opponent's card fields by reflection. && binds tighter than ||, so the Effects
		// exclusion applies only to names starting with special; OpponentCard then reads each
		// field name as its kind, minusPlus names included.
		foreach (string f in typeof(opponentSideDeck).GetFields().Where(f => f.FieldType == typeof(GameObject)).Select(f => f.Name)
			.Where(f => f.StartsWith("value") || f.StartsWith("plusMinus") || f.StartsWith("minusPlus") || f.StartsWith("special") && !f.EndsWith("Effects")))
		{
			GameObject theirs = OpponentCard(f);
			Set(ai, f, theirs);
			ai.sideOpponentDeckArcadeAll.Add(theirs);
			// The balanced opponent deck starts from its value cards, as the player's does.
			if (f.StartsWith("value")) ai.sideOpponentDeckBalanced.Add(theirs);
		}
	}
}
