/*
 * Plays the free-play card table from the start menu through whole matches, mostly by pressing
 * named buttons and checking which objects are active. Match, from Play, opens a match of the
 * chosen length; some tests then set hands, stands and tie-breakers directly and run CheckScores
 * to force one outcome. Side cards are read from playerSideDeck's prefab fields and score totals
 * from deal_CardsV2's fields, both by name through reflection.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The free-play card table, from the start menu through a match.</summary>
public class BoardTests
{
	[Fact]
	public void StartWindowTabsShowOneWindow()
	{
		Play.Start("StartMenu");
		// Each tab shows its own window and hides the other.
		Play.Do("click FreePlayTab");
		Assert.False(Active("ArcadeWindow"));
		Assert.True(Active("FreePlayWindow"));
		Play.Do("click ArcadeTab");
		Assert.True(Active("ArcadeWindow"));
		Assert.False(Active("FreePlayWindow"));
		Play.Get<UIButton>("StartButton").isEnabled = false;
		Play.Do("click CloseArcade");
		Assert.False(Active("ArcadeWindow"));
		// Closing the arcade window turns the start button back on after it was switched off
		// above.
		Assert.True(Play.Get<UIButton>("StartButton").isEnabled);
	}

	[Fact]
	public void FreePlayWaitsForAMatchLength()
	{
		Play.Start("StartMenu");
		Play.Do("click FreePlay");
		Assert.Equal("Board", Application.loadedLevelName);
		Assert.Null(GameObject.FindWithTag("permanentObjects"));
		deal_CardsV2 game = Play.Get<deal_CardsV2>("gameManager");
		Assert.True(game.arcadeMode);
		Assert.True(Active("ArcadePanel"));
		// Until a match length is chosen the length panel stays up and stand is disabled.
		Assert.False(Play.Get<UIButton>("stand_Button").isEnabled);
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData("Match3", 3, false)]
	[InlineData("Match9", 9, false)]
	[InlineData("Balanced3", 3, true)]
	[InlineData("Balanced5", 5, true)]
	[InlineData("Balanced7", 7, true)]
	[InlineData("Balanced9", 9, true)]
	public void MatchLengthDealsBothSideDecks(string button, int length, bool balanced)
	{
		deal_CardsV2 game = Match(button, balanced ? 4 : 1);
		Assert.False(Active("ArcadePanel"));
		// Only the matchSet marker for the chosen length is shown.
		foreach (int n in new[] { 3, 5, 7, 9 }) Assert.Equal(n == length, Active("matchSet" + n));
		Assert.Equal(balanced, (bool)typeof(deal_CardsV2).GetField("match" + length + "Balanced").GetValue(game));
		for (int i = 1; i <= 4; i++)
		{
			Assert.True(Active("sideCard" + i));
			Assert.True(Active("opponentHand" + i));
		}
		playerSideDeck hand = Play.Get<playerSideDeck>("gamePlayerSideDeck");
		if (balanced) Assert.Same(hand.sideCardsBalanced, hand.sideDeck);
		// Nine cards are dealt, and the hand starts at the first card's value.
		Assert.Equal(9, game.cards.Count);
		Assert.Equal(Play.Get<card_Value>("playerOne").cardNumber, game.playersHand);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void EachTurnDrawsIntoTheNextSlot()
	{
		deal_CardsV2 game = Match("Match3");
		Assert.Equal(game.pPos1.position, GameObject.Find("playerOne").transform.position);
		Play.Do("click end_Turn_Button", "wait 3");
		Assert.Equal(game.dPos1.position, GameObject.Find("opponentOne").transform.position);
		Assert.Equal(game.pPos2.position, GameObject.Find("playerTwo").transform.position);
		// After ending the turn and 3 seconds, the opponent has drawn into its first slot and the
		// player into the second, and both totals add up.
		Assert.Equal(Play.Get<card_Value>("playerOne").cardNumber + Play.Get<card_Value>("playerTwo").cardNumber, game.playersHand);
		Assert.Equal(Play.Get<card_Value>("opponentOne").cardNumber, game.opponentsHand);
	}

	[Theory]
	[InlineData("value3plus", "", 3, "blueCardPoints", 600)]
	[InlineData("plusMinus2", "minus", -2, "blueRedPoints", 250)]
	[InlineData("specialPlus15", "second", 5, "yellowCardPoints", 200)]
	[InlineData("specialDouble", "", 100, "yellowCardPoints", 500)]
	[InlineData("specialSubtract", "", -100, "yellowCardPoints", 250)]
	[InlineData("specialTie", "", 1, "yellowCardPoints", 100)]
	public void SideCardPlaysIntoTheNextSlot(string kind, string face, int change, string points, int added)
	{
		deal_CardsV2 game = Match("Match3");
		playerSideDeck hand = Play.Get<playerSideDeck>("gamePlayerSideDeck");
		// The side card is put straight into the player's first side slot and named "test" so it
		// can be clicked.
		GameObject card = NGUITools.AddChild(hand.pPos1, (GameObject)typeof(playerSideDeck).GetField(kind).GetValue(hand));
		card.name = "test";
		Play.Do("wait 0.1");
		int before = game.playersHand, first = Play.Get<card_Value>("playerOne").cardNumber;
		// Two-faced cards need a second click to choose a face.
		if (face != "") Play.Do("click test", "click test/" + face);
		else Play.Do("click test");
		// 100 stands for the card in the slot before (doubled or taken off).
		Assert.Equal(before + (change == 100 ? first : change == -100 ? -first : change), game.playersHand);
		Assert.True(Active("playerTwo"));
		Assert.True(game.lockplayer);
		// Each kind adds its points to its own total, such as 600 to blueCardPoints for a plus-3
		// card.
		Assert.Equal(added, (int)typeof(deal_CardsV2).GetField(points).GetValue(game));
		Assert.Equal(kind == "specialTie", game.playerTieBreaker);
		Play.Do("wait 0.1");
		// The played card is gone from the table after 0.1 seconds.
		Assert.False(Active("test"));
	}

	[Fact]
	public void EndTurnOnTwentyStands()
	{
		deal_CardsV2 game = Match("Match3");
		// On 20 ending the turn stands by itself, and the opponent still draws.
		game.playersHand = 20;
		Play.Do("click end_Turn_Button", "wait 0.1");
		Assert.True(game.playerStand);
		Assert.True(Active("playerTurnObjectStanding"));
		Assert.True(Active("opponentOne"));
	}

	[Theory]
	[InlineData("end_Turn_Button", 22, 0)]
	[InlineData("stand_Button", 22, 0)]
	[InlineData("stand_Button", 15, 18)]
	public void ScoredTurnGivesTheOpponentNoMove(string button, int player, int opponent)
	{
		deal_CardsV2 game = Match("Match3");
		game.playersHand = player;
		game.opponentsHand = opponent;
		Play.Do("click " + button, "wait 1");
		Assert.True(Active("losePanel"));
		Assert.Equal(1, game.opponentScore);
		// A round lost this way ends without the opponent taking a turn.
		Assert.False(Play.Printed("going to opponent's turn"));
	}

	[Fact]
	public void StandLetsTheOpponentPlayOutTheRound()
	{
		deal_CardsV2 game = Match("Match3");
		Play.Do("click stand_Button", "wait 15");
		Assert.True(game.playerStand);
		Assert.True(game.opponentStand);
		Assert.True(Active("okayPanel"));
		// Exactly one of a player win, an opponent win or a tie comes out of the round.
		Assert.Equal(1, game.playerScore + game.opponentScore + (Active("tiePanel") ? 1 : 0));
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData(22, 18, false, false, false, false, "losePanel")]
	[InlineData(18, 23, false, false, false, false, "winPanel")]
	[InlineData(15, 18, false, true, false, false, "winPanel")]
	[InlineData(19, 19, true, false, true, false, "winPanel")]
	[InlineData(19, 19, true, false, true, true, "tiePanel")]
	[InlineData(19, 19, true, false, false, true, "losePanel")]
	[InlineData(18, 19, true, false, false, false, "losePanel")]
	[InlineData(19, 19, true, false, false, false, "tiePanel")]
	public void RoundIsDecided(int player, int opponent, bool standing, bool nineCards, bool playerTie, bool opponentTie, string panel)
	{
		deal_CardsV2 game = Match("Match3");
		game.playersHand = player;
		game.opponentsHand = opponent;
		game.playerStand = game.opponentStand = standing;
		game.playerNineCards = nineCards;
		game.playerTieBreaker = playerTie;
		game.opponentTieBreaker = opponentTie;
		game.StartCoroutine(game.CheckScores());
		Play.Do("wait 1");
		Assert.True(Active(panel));
		Assert.Equal(panel == "winPanel" ? 1 : 0, game.playerScore);
		Assert.Equal(panel == "losePanel" ? 1 : 0, game.opponentScore);
		// The winner's first score marker turns red.
		if (panel != "tiePanel") Assert.Equal(Color.red, Play.Get<Renderer>(panel == "winPanel" ? "playerScore31" : "opponentScore31").material.color);
	}

	[Fact]
	public void OkayStartsTheNextRound()
	{
		deal_CardsV2 game = Match("Match3");
		Play.Do("click stand_Button", "wait 15", "click okay_Button", "wait 1");
		Assert.False(Active("okayPanel"));
		Assert.False(Active("opponentOne"));
		Assert.False(game.playerStand);
		Assert.Equal(Play.Get<card_Value>("playerOne").cardNumber, game.playersHand);
		// The next round starts with the opponent's hand at 0 and the player holding one new card.
		Assert.Equal(0, game.opponentsHand);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void WholeMatchReachesTheScoreScreen()
	{
		deal_CardsV2 game = Match("Match3");
		// Standing every round ends a three-round match, with at most 30 tries as a limit.
		for (int i = 0; i < 30 && !Active("scoreScreen"); i++)
			Play.Do(Active("okayPanel") ? "click okay_Button" : "click stand_Button", "wait 5");
		Assert.True(Active("scoreScreen"));
		// The match ends when one side reaches 3.
		Assert.Equal(3, System.Math.Max(game.playerScore, game.opponentScore));
		Assert.StartsWith("Total Score: ", Play.Get<UILabel>("totalScoreLabel").text);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void EscapePausesContinuesAndQuits()
	{
		deal_CardsV2 game = Match("Match3");
		Assert.False(Active("escapePanel"));
		Play.Do("key escape");
		Assert.True(Active("escapePanel"));
		Play.Do("click escapeContinue");
		Assert.False(Active("escapePanel"));
		Assert.Equal(0, game.escape);
		Play.Do("key escape", "click escapeEscape");
		Assert.Equal("StartMenu", Application.loadedLevelName);
		Play.Do("click FreePlay", "key escape", "click exitGame");
		// Exiting from the pause panel calls Application.Quit, which sets Engine.quit.
		Assert.True(Engine.quit);
	}

	[Fact]
	public void UpkeepShowsTotalsAndFollowsTheLock()
	{
		deal_CardsV2 game = Match("Match3");
		Assert.Equal(game.playersHand.ToString(), Play.Get<TextMesh>("playerTextMesh").text);
		// The full lock disables stand and also sets the player lock.
		game.lockplayerall = true;
		Play.Do("wait 0.1");
		Assert.False(Play.Get<UIButton>("stand_Button").isEnabled);
		Assert.True(game.lockplayer);
		game.lockplayerall = false;
		Play.Do("wait 0.1");
		Assert.True(Play.Get<UIButton>("end_Turn_Button").isEnabled);
		game.StartCoroutine(game.TextFadeOut());
		Assert.Equal(1, game.opponentTextWidget.color.a);
		Play.Do("wait 1.2");
		// The fade takes the opponent text from alpha 1 to 0 within 1.2 seconds.
		Assert.Equal(0, game.opponentTextWidget.color.a, 3);
	}
}
