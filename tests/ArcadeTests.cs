/*
 * Plays challenger matches in the card game and checks what they save, show and leave behind.
 * Challenge writes an unlock flag through ES2 under a "challengerNN" tag, agrees, presses that
 * challenger's button and returns the match's game manager. Round forces a round's result by
 * setting both hands and stands, running CheckScores and dismissing the okay panel. Saved tags
 * follow the pattern challengerNN plus UnlockedSave, StarsSave or HighScoreIntSave.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The start menu's arcade progress, challenger matches and leaving a match.</summary>
public class ArcadeTests
{
	/// <summary>Decides a round of the match on the table: the player wins it or loses it.</summary>
	static void Round(deal_CardsV2 game, bool playerWins)
	{
		// Both standing with 20 against 15 settles the round for the side with 20.
		game.playerStand = game.opponentStand = true;
		game.playersHand = playerWins ? 20 : 15;
		game.opponentsHand = playerWins ? 15 : 20;
		game.StartCoroutine(game.CheckScores());
		Play.Do("wait 1");
		// The okay panel appears only between rounds, not after the deciding one.
		if (Active("okayPanel")) Play.Do("click okay_Button", "wait 1");
	}

	static deal_CardsV2 Challenge(string nn)
	{
		Play.Start("0");
		// Challengers after the first are locked unless this flag is saved first.
		ES2.Save(true, "myLSFile.txt?tag=challenger" + nn + "UnlockedSave");
		Play.Do("click I agree", "click " + nn + "/Button", "wait 2");
		return Play.Get<deal_CardsV2>("gameManager");
	}

	[Fact]
	public void PanelsShowSavedProgress()
	{
		Play.Start("0");
		ES2.Save(true, "myLSFile.txt?tag=challenger02UnlockedSave");
		ES2.Save(2, "myLSFile.txt?tag=challenger02StarsSave");
		ES2.Save(1250, "myLSFile.txt?tag=challenger02HighScoreIntSave");
		Play.Do("click I agree");
		// Challenger 01 is open with nothing saved, 02 shows its saved 2 stars and 1250 score, and
		// 03 stays locked.
		Assert.False(Active("01/Lock"));
		Assert.True(Play.Get<UIButton>("01/Button").isEnabled);
		Assert.False(Active("02/Lock"));
		Assert.True(Active("02/Stars/StarSlot02/Star2"));
		Assert.False(Active("02/Stars/StarSlot03/Star3"));
		Assert.False(Active("03/Stars/StarSlot01/Star1"));
		Assert.Equal("Total Score: 1250", Play.Get<UILabel>("02/TotalScoreSprite/TotalScore").text);
		Assert.True(Active("03/Lock"));
		Assert.False(Play.Get<UIButton>("03/Button").isEnabled);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ChallengerBringsItsSettingsIntoTheMatch()
	{
		deal_CardsV2 game = Challenge("13");
		Assert.Equal("Board", Application.loadedLevelName);
		Assert.True(game.challengerMode);
		Assert.Equal(13, game.challengerNumber);
		// Challenger 13 plays a nine-round match with x-ray vision, which its opponent side deck
		// also gets.
		Assert.True(game.match9);
		Assert.True(game.xRayVisionMaster);
		Assert.True(Play.Get<opponentSideDeck>("gameOpponentSideDeck").xRayVision);
		Assert.Equal("Challenger 13", game.opponentName);
		// The player's side deck comes from the deck kept on PlayerImportDataChallenger.
		Assert.Equal(GameObject.Find("PlayerImportDataChallenger").GetComponent<playerDeck>().playerDeckz, Play.Get<playerSideDeck>("gamePlayerSideDeck").sideDeck);
		Assert.True(Active("sideCard4") && Active("opponentHand4"));
		Assert.False(Active("ArcadePanel"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ThreeStarWinSavesAndUnlocksTheNextChallenger()
	{
		deal_CardsV2 game = Challenge("01");
		// Three won rounds win a three-round match with the top 3 stars.
		for (int i = 0; i < 3; i++) Round(game, true);
		Assert.Equal(game.opponentLoseThreeInARowLine, game.opponentTextLabel.text);
		Assert.True(Active("scoreScreen"));
		Assert.Equal(3, ES2.Load<int>("myLSFile.txt?tag=challenger01StarsSave"));
		Assert.Equal(game.totalScore, ES2.Load<int>("myLSFile.txt?tag=challenger01HighScoreIntSave"));
		Play.Do("click matchEnd", "wait 1");
		Assert.Equal("StartMenu", Application.loadedLevelName);
		// Leaving the match removes the opponent object rather than carrying it to the menu.
		Assert.Null(GameObject.FindWithTag("Opponent"));
		Assert.True(Active("01/Stars/StarSlot03/Star3"));
		Assert.Equal("Total Score: " + game.totalScore, Play.Get<UILabel>("01/TotalScoreSprite/TotalScore").text);
		Assert.True(Play.Get<UIButton>("02/Button").isEnabled);
		// Challenger 02 stays unlocked after the menu is opened again, so the unlock was saved.
		Assert.True(Host.Start("StartMenu"));
		Assert.True(Play.Get<UIButton>("02/Button").isEnabled);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LostMatchLeavesThroughMatchLose()
	{
		deal_CardsV2 game = Challenge("01");
		for (int i = 0; i < 3; i++) Round(game, false);
		Assert.True(game.opponentWinGame);
		// A lost match leaves challenger 02 locked.
		Assert.False(ES2.Exists("myLSFile.txt?tag=challenger02UnlockedSave"));
		Play.Do("click matchLose", "wait 1");
		Assert.Equal("StartMenu", Application.loadedLevelName);
		Assert.Null(GameObject.FindWithTag("Opponent"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void QuittingAChallengerMatchLeavesFreePlayFree()
	{
		Challenge("01");
		Play.Do("key escape", "click escapeEscape");
		Assert.Equal("StartMenu", Application.loadedLevelName);
		Assert.Null(GameObject.FindWithTag("Opponent"));
		Play.Do("click FreePlay");
		// Quitting a challenger match must not leave challenger mode on for the next free-play
		// match.
		Assert.False(Play.Get<deal_CardsV2>("gameManager").challengerMode);
		Assert.True(Active("ArcadePanel"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void RematchStartsANewMatch()
	{
		Play.Start("StartMenu");
		Play.Do("click FreePlay", "click Match3", "wait 1");
		deal_CardsV2 game = Play.Get<deal_CardsV2>("gameManager");
		for (int i = 0; i < 3; i++) Round(game, false);
		Play.Do("click rematch");
		Assert.Equal("Board", Application.loadedLevelName);
		deal_CardsV2 fresh = Play.Get<deal_CardsV2>("gameManager");
		// Rematch reloads the board with a new game manager and a zeroed score.
		Assert.NotSame(game, fresh);
		Assert.Equal(0, fresh.opponentScore);
		Assert.True(Active("ArcadePanel"));
	}
}
