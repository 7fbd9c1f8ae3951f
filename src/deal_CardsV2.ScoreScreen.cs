/*
 * Ends a match by building and showing the score screen from state that the rest of the class has
 * gathered. The game-outcome flags pick the music playlist and the avatar moods. The match-length
 * flags set the score thresholds for up to three stars. The method then multiplies counters by
 * their per-unit value fields, sums them into category totals and a grand total, and writes them
 * as colour-tagged text into the labels. Only after all labels are filled is the screen enabled,
 * and challenger-mode data is saved last.
 */
using UnityEngine;

public partial class deal_CardsV2 : MonoBehaviour
{
    public virtual void ScoreScreen()
    {
        // If both win flags are true, the defeat playlist is applied second and ends up playing.
        // If neither is true, the current playlist keeps playing.
        if (playerWinGame == true)
        {
            MasterAudio.ChangePlaylistByName("winThemes", true);
        }

        if (opponentWinGame == true)
        {
            MasterAudio.ChangePlaylistByName("defeatThemes", true);
        }

        // Each match length has its own thresholds, and the third star also needs a win. The star
        // flags are only ever set to true here, so a flag left true from earlier stays true. If
        // several match flags are true, every matching block runs. Example: in match5 with
        // playerScore 4 and no win, stars 1 and 2 are set.
        if (match3 == true)
        {
            if (playerScore >= 1)
            {
                star1boolean = true;
                print("player unlocked 1 stars");
            }
            if (playerScore >= 2)
            {
                star2boolean = true;
                print("player unlocked 2 stars");
            }
            if (playerScore >= 3 && playerWinGame == true)
            {
                star3boolean = true;
                print("player unlocked 3 stars");
            }
        }
        if (match5 == true)
        {
            if (playerScore >= 1)
            {
                star1boolean = true;
                print("player unlocked 1 stars");
            }
            if (playerScore >= 4)
            {
                star2boolean = true;
                print("player unlocked 2 stars");
            }
            if (playerScore >= 5 && playerWinGame == true)
            {
                star3boolean = true;
                print("player unlocked 3 stars");
            }
        }
        if (match7 == true)
        {
            if (playerScore >= 1)
            {
                star1boolean = true;
                print("player unlocked 1 stars");
            }
            if (playerScore >= 5)
            {
                star2boolean = true;
                print("player unlocked 2 stars");
            }
            if (playerScore >= 7 && playerWinGame == true)
            {
                star3boolean = true;
                print("player unlocked 3 stars");
            }
        }
        if (match9 == true)
        {
            if (playerScore >= 1)
            {
                star1boolean = true;
                print("player unlocked 1 stars");
            }
            if (playerScore >= 7)
            {
                star2boolean = true;
                print("player unlocked 2 stars");
            }
            if (playerScore >= 9 && playerWinGame == true)
            {
                star3boolean = true;
                print("player unlocked 3 stars");
            }
        }

        // Later checks overwrite earlier ones, so starNumber ends at the highest true flag. If no
        // flag is true, it keeps whatever value it had before.
        if (star1boolean == true)
        {
            star1.SetActive(true);
            starNumber = 1;
        }

        if (star2boolean == true)
        {
            star2.SetActive(true);
            starNumber = 2;
        }

        if (star3boolean == true)
        {
            star3.SetActive(true);
            starNumber = 3;
        }

        // Stars whose flag is false are hidden explicitly, so a star left visible from an earlier
        // screen does not stay shown.
        if (star1boolean == false)
        {
            star1.SetActive(false);
        }

        if (star2boolean == false)
        {
            star2.SetActive(false);
        }

        if (star3boolean == false)
        {
            star3.SetActive(false);
        }

        //MATH FOR SCORE

        nineCardPointsScore = nineCardPoints * nineCardPointsValue;

        // The score can go negative. Example: with playerScore 3, opponentScore 1 and a
        // roundDifferenceValue of 250, the result is 750 - 250 = 500.
        roundDifferencePositive = playerScore * roundDifferenceValue;
        roundDifferenceNegative = opponentScore * roundDifferenceValue;
        roundDifference = roundDifferencePositive - roundDifferenceNegative;

        // Each counter is multiplied by the value for that stand total. Example: standing on 20
        // twice with a value of 100 gives 200.
        standingOn20Score = standingOn20 * standingOn20Value;
        standingOn19Score = standingOn19 * standingOn19Value;
        standingOn18Score = standingOn18 * standingOn18Value;
        standingOn17Score = standingOn17 * standingOn17Value;
        standingOn16Score = standingOn16 * standingOn16Value;
        standingOn15Score = standingOn15 * standingOn15Value;

        // Card points are summed as they are, with no multiplier, unlike the other categories.
        totalCardPoints = (blueCardPoints + redCardPoints + yellowCardPoints + blueRedPoints);

        standingTotalScore = (standingOn20Score + standingOn19Score + standingOn18Score + standingOn17Score + standingOn16Score + standingOn15Score);


        // The total and the round labels use this value, which is computed the same way as
        // roundDifference.
        roundDifferenceScore = roundDifferencePositive - roundDifferenceNegative;

        // The bonus category currently consists only of the stacked-field score.
        bonusPointsScore = nineCardPointsScore;

        //TOTAL
        totalScore = (bonusPointsScore + roundDifferenceScore + standingTotalScore + totalCardPoints);

        //STRINGS

        bonusPointsString = bonusPointsScore.ToString();
        // Bracketed hex codes open a colour and [-] closes it. Every piece after the first in a
        // group starts with a newline, so joining the pieces stacks them as separate lines.
        nineCardPointsString = " Stacked Field Points: " + nineCardPointsScore;
        roundDifferenceString = roundDifferenceScore.ToString();
        roundDifferencePositiveString = "[00FF00] + [-]" + roundDifferencePositive;
        roundDifferenceNegativeString = "\n[FF0000] - [-]" + roundDifferenceNegative;
        roundDifferenceTotalString = "\n [-]=[-] " + roundDifferenceString;

        standingOn20String = "[00FF00] Standing[-] on 20 Points: " + standingOn20Score;
        standingOn19String = "\n[ADFF2F] Standing[-] on 19 Points:  " + standingOn19Score;
        standingOn18String = "\n[FFD700] Standing[-] on 18 Points:  " + standingOn18Score;
        standingOn17String = "\n[FF8C00] Standing[-] on 17 Points:   " + standingOn17Score;
        standingOn16String = "\n[FF4500] Standing[-] on 16 Points:  " + standingOn16Score;
        standingOn15String = "\n[FF0000] Standing[-] on 15 Points:  " + standingOn15Score;


        blueCardPointsString = "[1E90FF] Blue Points: [-]" + blueCardPoints;
        redCardPointsString = "\n[FF0000] Red Points: [-]" + redCardPoints;
        blueRedPointsString = "\n[8A2BE2] Dual Points: [-]" + blueRedPoints;
        yellowCardPointsString = "\n[FFD700] Yellow Points: [-]" + yellowCardPoints;
        totalCardPointsString = totalCardPoints.ToString();
        standingTotalScoreString = standingTotalScore.ToString();
        totalScoreString = totalScore.ToString();

        //SCORE TO UI
        totalScoreLabelUI.text = "Total Score: " + totalScoreString;

        // Each header shows only the category total. The matching body label below shows the
        // breakdown.
        labelHeaderCardPointsUI.text = "Card Points: " + totalCardPointsString;
        labelHeaderStandPointsUI.text = "Standing Points: " + standingTotalScoreString;
        labelHeaderRoundPointsUI.text = "Round Points: " + roundDifferenceString;
        labelHeaderBonusPointsUI.text = "Bonus Points: " + bonusPointsString;

        // Each body label joins its breakdown lines and then adds a fixed footnote, with blank
        // lines around it for spacing.
        labelTextFieldCardPointsUI.text = "\n" + blueCardPointsString + redCardPointsString + blueRedPointsString + yellowCardPointsString + "\n " + "\n [-] *Every card has a different value" + "\n ";
        labelTextFieldStandPointsUI.text = "\n" + standingOn20String + standingOn19String + standingOn18String + standingOn17String + standingOn16String + standingOn15String + "\n " + "\n [-] *Standing and winning\n  on different scores will\n  give you different points" + "\n ";
        labelTextFieldRoundPointsUI.text = "\n" + roundDifferencePositiveString + roundDifferenceNegativeString + roundDifferenceTotalString + "\n " + "\n [-] *Each round is worth \n  250 points" + "\n ";
        labelTextFieldBonusPointsUI.text = "\n" + nineCardPointsString + "\n " + "\n [-] *Getting nine cards on\n  your side of the field\n  without going over 20" + "\n ";


        //turn off buttons on side
        playerHandPosition1.SetActive(false);
        playerHandPosition2.SetActive(false);
        playerHandPosition3.SetActive(false);
        playerHandPosition4.SetActive(false);


        // If neither win flag is set, the avatar sprites and the opponent line keep their previous
        // values. If both are set, the opponent-win branch runs last and wins.
        if (playerWinGame == true)
        {
            playerSpriteScoreUI2DSprite.sprite2D = avatarLeftHappyFullScore;
            opponentSpriteScoreUI2DSprite.sprite2D = avatarRightUpsetFullScore;

            opponentTextLabelScoreScreen.text = opponentScoreScreenLoseLine;
        }
        if (opponentWinGame == true)
        {
            playerSpriteScoreUI2DSprite.sprite2D = avatarLeftUpsetFullScore;
            opponentSpriteScoreUI2DSprite.sprite2D = avatarRightHappyFullScore;

            opponentTextLabelScoreScreen.text = opponentScoreScreenWinLine;
        }

        // The screen is enabled only after every label and sprite has been filled, so it never
        // shows stale text.
        scoreScreen.SetActive(true);

        // The save happens only in challenger mode, after the screen is already showing, so it
        // uses the score values computed above.
        if (challengerMode == true)
        {
            ChallengerSaveData();
            print("challenger mode is true, saving data");

        }
    }
}
