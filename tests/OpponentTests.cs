/*
 * Drives free-play card matches through the Play helper and checks the opponent's turn, its choice
 * of side card and doubling, match end on the score screen, loss streaks, the table's test
 * buttons, the first deal_Cards path and a kept arcadeModeSelector. Most tests begin with Match,
 * which opens the start menu, clicks FreePlay and a match button, and returns the gameManager's
 * deal_CardsV2. Hand builds on Match by ending one player turn, overwriting the opponent's
 * side-card state and running AIPlayCard directly. Tests run one at a time because they share the
 * scene and static state such as Engine.errors.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The opponent's turn, match end, the table's test buttons and the older deal paths.</summary>
public class OpponentTests
{
	[Fact]
	public void OpponentDrawsThinksAndHandsTheTurnBack()
	{
		deal_CardsV2 game = Match("Match3");
		// Ending the turn shows the opponent's first card straight away. The three-second wait
		// covers the opponent's turn, and playerTwo appears when play comes back to the player.
		Play.Do("click end_Turn_Button");
		Assert.True(Active("opponentOne"));
		Assert.False(Active("playerTwo"));
		Play.Do("wait 3");
		Assert.True(Active("playerTwo"));
		Assert.False(game.lockplayer);
		// Either outcome passes: the opponent stood, or the log shows it chose not to.
		Assert.True(Play.Printed("Opponent does not stand") || game.opponentStand);
	}

	/// <summary>The opponent's hand after one turn each, with slot 1 set to the card under test.</summary>
	static opponentSideDeck Hand(int total, int face, int otherFace, bool tie, bool doubler)
	{
		deal_CardsV2 game = Match("Match3");
		Play.Do("click end_Turn_Button", "wait 3");
		opponentSideDeck ai = Play.Get<opponentSideDeck>("gameOpponentSideDeck");
		// Slots 2 to 4 are marked used and slot 1 is left free, so the card set on slot 1 is the
		// only one the AI can play.
		ai.go2value = ai.go3value = ai.go4value = true;
		ai.go1value = false;
		ai.cardValue1 = face;
		ai.cardValue5 = otherFace;
		ai.cardTie1 = tie;
		ai.cardDouble1 = doubler;
		// The hand total is overwritten after the deal, so the AI decides against this number and
		// not the dealt cards.
		game.opponentsHand = total;
		ai.StartCoroutine(ai.AIPlayCard());
		// Half a second lets the coroutine finish before the caller reads the result.
		Play.Do("wait 0.5");
		return ai;
	}

	/// <summary>
	/// Rows are total, face, other face, tie, double, expected total and played. 17 + 3 reaches 20.
	/// 24 with the −5 face drops to 19. 14 with ±3 is left unplayed at 14. 19 with a +1 tie-breaker
	/// reaches 20 and sets opponentTieBreaker.
	/// </summary>
	[Theory]
	[InlineData(17, 3, 3, false, false, 20, true)]
	[InlineData(24, 5, -5, false, false, 19, true)]
	[InlineData(14, 3, -3, false, false, 14, false)]
	[InlineData(19, 1, -1, true, false, 20, true)]
	public void OpponentPlaysACardThatFits(int total, int face, int otherFace, bool tie, bool doubler, int after, bool played)
	{
		opponentSideDeck ai = Hand(total, face, otherFace, tie, doubler);
		deal_CardsV2 game = ai.script;
		Assert.Equal(after, game.opponentsHand);
		Assert.Equal(played, ai.go1value);
		Assert.Equal(played, Active("opponentTwo"));
		Assert.Equal(played && tie, game.opponentTieBreaker);
		// A played card shows as opponentTwo and is added to the table's children.
		if (played) Assert.Contains(GameObject.Find("opponentTwo"), game.children);
	}

	[Fact]
	public void OpponentsDoubleAddsThePreviousCardAgain()
	{
		deal_CardsV2 game = Match("Match3");
		Play.Do("click end_Turn_Button", "wait 3");
		// previous is the face of the opponent's first card. Starting Hand at 20 − previous means
		// the doubler lands on exactly 20 only if it adds that card again. Hand restarts under the
		// same default seed, so it deals the same card.
		int previous = Play.Get<card_Value>("opponentOne").cardNumber;
		opponentSideDeck ai = Hand(20 - previous, 0, 0, false, true);
		Assert.Equal(20, ai.script.opponentsHand);
		Assert.True(ai.go1value);
	}

	[Theory]
	[InlineData("Match3")]
	[InlineData("Match5")]
	[InlineData("Balanced7")]
	public void MatchEndsOnTheScoreScreen(string button)
	{
		deal_CardsV2 game = Match(button, 4);
		// The loop runs at most 40 times. Each pass confirms the round's okay panel if it is
		// showing, or stands otherwise, and it stops once the score screen appears.
		for (int i = 0; i < 40 && !Active("scoreScreen"); i++)
			Play.Do(Active("okayPanel") ? "click okay_Button" : "click stand_Button", "wait 5");
		Assert.True(Active("scoreScreen"));
		Assert.True(game.playerWinGame != game.opponentWinGame);
		Assert.Equal(game.playerWinGame ? "winThemes" : "defeatThemes", MasterAudio.playlist);
		// A round margin is worth 250 points, so winning 3–1 reads "Round Points: 500".
		Assert.Equal("Round Points: " + 250 * (game.playerScore - game.opponentScore), game.labelHeaderRoundPointsUI.text);
		Assert.Equal("Total Score: " + game.totalScore, game.totalScoreLabelUI.text);
		Assert.Equal(game.starNumber >= 1, Active("star1"));
		Assert.Equal(game.starNumber == 3, Active("star3"));
		// At least one star shows exactly when the player won any round.
		Assert.Equal(game.playerScore >= 1, game.starNumber >= 1);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void StreaksResetWhenTheResultSwitches()
	{
		deal_CardsV2 game = Match("Match9");
		foreach (bool playerWins in new[] { false, true, false, false })
		{
			// Each pass forces both sides to stand with a 20–15 result and scores the round
			// directly.
			game.playerStand = game.opponentStand = true;
			game.playersHand = playerWins ? 20 : 15;
			game.opponentsHand = playerWins ? 15 : 20;
			game.StartCoroutine(game.CheckScores());
			Play.Do("wait 1", "click okay_Button", "wait 1");
		}
		// The sequence is loss, win, loss, loss. The win resets the loss streak, so the last two
		// losses leave it at 2, and the final losses bring the win streak back to 0.
		Assert.Equal(2, game.playerLoseInARow);
		Assert.Equal(0, game.playerWinInARow);
	}

	[Fact]
	public void TableTestButtons()
	{
		deal_CardsV2 game = Match("Match3");
		Assert.False(Play.Get<UIButton>("disableButton").isEnabled);
		Play.Do("click placePlayerCards", "wait 0.1");
		Assert.True(Active("playerTwo"));
		Play.Do("click placeOpponentCards");
		Assert.True(Active("opponentOne"));
		int before = game.opponentsHand;
		Play.Do("click opponentBlueCard");
		Assert.Equal(game.dPos2.position, GameObject.Find("opponentTwo").transform.position);
		// Each opponentBlueCard click places the next opponent card on its slot and adds 3 to the
		// hand.
		Assert.Equal(before + 3, game.opponentsHand);
		Play.Do("click playerHandScript");
		Assert.Equal(2, game.playerHandPosition1.transform.childCount);
		game.DisableAllButtons();
		Play.Do("click enable_Buttons");
		Assert.True(Play.Get<UIButton>("stand_Button").isEnabled);
		while (game.OpponentCardOpen.Count > 1) Play.Do("click opponentBlueCard");
		Play.Do("click opponentBlueCard");
		Assert.Equal(game.dPos9.position, GameObject.Find("opponentNine").transform.position);
		Assert.True(game.opponentNineCards);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void FirstPrototypeDealsTwoCardsEach()
	{
		Match("Match3");
		Play.Do("click deal_Cards", "wait 2");
		deal_Cards dealer = Play.Get<deal_Cards>("deal_Cards");
		Assert.Equal(dealer.pPos2.position, GameObject.Find("playerSecond").transform.position);
		Assert.Equal(dealer.dPos2.position, GameObject.Find("dealerSecond").transform.position);
		Assert.True(Active("playerFirst") && Active("dealerFirst"));
		GameObject first = dealer.playerFirstCard;
		Play.Do("click deal_Cards", "wait 2");
		// A second deal replaces the first card with a new object placed at pPos1.
		Assert.NotSame(first, dealer.playerFirstCard);
		Assert.Equal(dealer.pPos1.position, dealer.playerFirstCard.transform.position);
	}

	[Fact]
	public void KeptSelectorSetsABalancedMatch()
	{
		Play.Start("StartMenu");
		Play.Do("click FreePlay");
		// An arcadeModeSelector built after FreePlay with match5Balanced set gives gameManager
		// both match5 flags and shows matchSet5.
		Engine.Build(() => new GameObject("arcadeModeSelector").AddComponent<arcadeModeSelector>().match5Balanced = true);
		deal_CardsV2 game = Play.Get<deal_CardsV2>("gameManager");
		Assert.True(game.match5Balanced);
		Assert.True(game.match5);
		Assert.True(Active("matchSet5"));
		Play.Do("click Match3");
		// The selector object stays active after a match is chosen.
		Assert.True(Active("arcadeModeSelector"));
	}
}
