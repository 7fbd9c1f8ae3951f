/*
 * Records a player round win in a card game and shows it on screen. The coroutine first counts the
 * hand total the player stood on and adds one to playerScore. The first set flag among match3,
 * match5, match7 and match9 then picks a branch for that match length. In that branch, the new
 * score picks which score marker turns red, gets a spawned effect and starts a win panel. A few
 * scores also show a timed opponent text line. Last, it updates the win and lose streak fields and
 * the four avatar objects; every yield delays these steps.
 */
using UnityEngine;
using System.Collections;

public partial class deal_CardsV2 : MonoBehaviour
{
    /// <summary>
    /// The method is an iterator, so calling it only builds an enumerator and runs none of the
    /// body. It must be passed to StartCoroutine for the score, panels and streak updates to
    /// happen. Each yield below pauses only this coroutine, so every later step (including the
    /// streak block at the end) runs that many seconds later.
    /// </summary>
    public virtual IEnumerator PlayerWin()
    {
        // Both lock fields are set before the first yield, so they are already true for the whole
        // time the coroutine is paused on text or panel delays.
        lockplayerall = true;
        lockplayer = true;
        // Each of these checks uses exact equality, so at most one counter goes up per win. Only
        // totals 15 to 20 are counted: a hand of 21 or of 14 and below matches none of the checks
        // and adds to no standingOn counter.
        if (playersHand == 20)
        {
            standingOn20++;
            print("added points for player standing on 20");
        }
        if (playersHand == 19)
        {
            standingOn19++;
            print("added points for player standing on 19");
        }
        if (playersHand == 18)
        {
            standingOn18++;
            print("added points for player standing on 18");
        }
        if (playersHand == 17)
        {
            standingOn17++;
            print("added points for player standing on 17");
        }
        if (playersHand == 16)
        {
            standingOn16++;
            print("added points for player standing on 16");
        }
        if (playersHand == 15)
        {
            standingOn15++;
            print("added points for player standing on 15");
        }
        // Nothing in this method reads playerWin, so setting it here has no effect on which branch
        // runs below.
        print("Player Wins");
        playerWin = true;
        // The score is raised before the match branches test it, so the branches see the score
        // after this win. For example, a first win moves playerScore from 0 to 1, and the "== 1"
        // branch of the active match runs.
        playerScore++;
        // The match flags are tested in the order 3, 5, 7, 9 through else chains, so only the
        // first true flag counts even if several are set. If none is set, no marker, effect or
        // panel appears, but the streak updates at the end still run.
        if (match3)
        {
            if (playerScore == 1)
            {
                // The marker name is "playerScore", then the match length digit, then the score,
                // so "playerScore31" is the first point of a three-point match. An active object
                // with that name must be in the scene, because the lines below use the result
                // right away.
                playerScore1 = GameObject.Find("playerScore31");
                // The effect spawns at the marker's position but with this object's rotation, not
                // the marker's. It is cast to GameObject because Instantiate is called with a
                // GameObject prefab field.
                GameObject newSpecialEffect31 = (GameObject)Instantiate(specialEffect3, playerScore1.transform.position, this.transform.rotation);
                // The effect is parented under this object rather than the marker, so it moves
                // with this object and goes away when this object is destroyed.
                newSpecialEffect31.transform.parent = this.gameObject.transform;
                // Turning the marker's material red is how the point shows as won. Nothing in this
                // method turns it back.
                playerScore1.renderer.material.color = Color.red;
                print("player score = 1");
                // The panel coroutine is started and not waited on, so this method goes on at once
                // while the panel runs alongside it.
                StartCoroutine(WinPanel3());
            }
            else
            {
                // In a three-point match a score of 2 is one point short of the match win. That is
                // why this branch sets playerAboutToWin and may show the about-to-lose line.
                if (playerScore == 2)
                {
                    playerScore2 = GameObject.Find("playerScore32");
                    GameObject newSpecialEffect32 = (GameObject)Instantiate(specialEffect3, playerScore2.transform.position, this.transform.rotation);
                    newSpecialEffect32.transform.parent = this.gameObject.transform;
                    playerScore2.renderer.material.color = Color.red;
                    print("player score = 2");
                    playerAboutToWin = true;
                    StartCoroutine(WinPanel3());
                    // The line shows only when an opponent exists and no opponent text is already
                    // showing. There is no once-only flag here, unlike the round lines, so this
                    // test alone decides whether the text is shown.
                    if (haveOpponent && opponentTextActive == false)
                    {
                        // TextFadeIn is started before the label text is set, so the fade
                        // coroutine has already begun when the new string is assigned on the next
                        // lines.
                        StartCoroutine(TextFadeIn());
                        print("fading in text");
                        opponentTextLabel.text = opponentAboutToLose; 
                        // This wait pauses the whole win handler for totalTimeTextShown seconds.
                        // The fade-out and the streak and avatar updates at the end happen only
                        // after it.
                        yield return new WaitForSeconds(totalTimeTextShown);
                        StartCoroutine(TextFadeOut());
                        print("fading out text");
                    }
                }
                else
                {
                    // A score of 3 ends a three-point match. A score above 3 matches none of these
                    // branches, so nothing visual happens for it.
                    if (playerScore == 3)
                    {
                        playerScore3 = GameObject.Find("playerScore33");
                        GameObject newSpecialEffect33 = (GameObject)Instantiate(specialEffect3, playerScore3.transform.position, this.transform.rotation);
                        newSpecialEffect33.transform.parent = this.gameObject.transform;
                        playerScore3.renderer.material.color = Color.red;
                        print("player score = 3");
                        // In the three-point match playerWinGame is set before the match panel
                        // starts, with no delay. The five-, seven- and nine-point branches wait
                        // panelDelayTime first.
                        playerWinGame = true;
                        print("wins the entire game");
                        StartCoroutine(WinMatchPanel3());
                    }
                }
            }
        }
        else
        {
            // This branch runs only when match3 is false. It uses specialEffect5 and WinPanel5 for
            // every point except the last.
            if (match5)
            {       
                if (playerScore == 1)
                {
                    // The marker names here use digit 5, for example "playerScore52" for the
                    // second point.
                    playerScore1 = GameObject.Find("playerScore51");
                    GameObject newSpecialEffect51 = (GameObject)Instantiate(specialEffect5, playerScore1.transform.position, this.transform.rotation);
                    newSpecialEffect51.transform.parent = this.gameObject.transform;
                    playerScore1.renderer.material.color = Color.red;
                    print("player score = 1");
                    StartCoroutine(WinPanel5());
                }
                else
                {
                    if (playerScore == 2)
                    {
                        playerScore2 = GameObject.Find("playerScore52");
                        GameObject newSpecialEffect52 = (GameObject)Instantiate(specialEffect5, playerScore2.transform.position, this.transform.rotation);
                        newSpecialEffect52.transform.parent = this.gameObject.transform;
                        playerScore2.renderer.material.color = Color.red;
                        print("player score = 2");
                        StartCoroutine(WinPanel5());
                    }
                    else
                    {
                        if (playerScore == 3)
                        {
                            playerScore3 = GameObject.Find("playerScore53");
                            GameObject newSpecialEffect53 = (GameObject)Instantiate(specialEffect5, playerScore3.transform.position, this.transform.rotation);
                            newSpecialEffect53.transform.parent = this.gameObject.transform;
                            playerScore3.renderer.material.color = Color.red;
                            print("player score = 3");
                            StartCoroutine(WinPanel5());
                            // round3 is a once-only flag: it is set before the line is shown, so a
                            // later third point in the same session skips this text while round3
                            // stays true. A point 3 with the text already showing also skips it,
                            // without setting round3.
                            if (haveOpponent && opponentTextActive == false && round3 == false)
                            {
                                round3 = true;
                                StartCoroutine(TextFadeIn());
                                print("fading in text");
                                // opponentRound3LoseLine is used only for the third point of the
                                // longer matches; the three-point match never shows it because its
                                // third point ends the match.
                                opponentTextLabel.text = opponentRound3LoseLine; 
                                yield return new WaitForSeconds(totalTimeTextShown);
                                StartCoroutine(TextFadeOut());
                                print("fading out text");
                            }
                        }
                        else
                        {
                            if (playerScore == 4)
                            {
                                playerScore4 = GameObject.Find("playerScore54");
                                GameObject newSpecialEffect54 = (GameObject)Instantiate(specialEffect5, playerScore4.transform.position, this.transform.rotation);
                                newSpecialEffect54.transform.parent = this.gameObject.transform;
                                playerScore4.renderer.material.color = Color.red;
                                print("player score = 4");
                                // Four of five is one point short of the match win, so
                                // playerAboutToWin is set here, as it is at 2 of 3, 6 of 7 and 8
                                // of 9.
                                playerAboutToWin = true;
                                StartCoroutine(WinPanel5());
                                if (haveOpponent && opponentTextActive == false)
                                {
                                    StartCoroutine(TextFadeIn());
                                    print("fading in text");
                                    opponentTextLabel.text = opponentAboutToLose; 
                                    yield return new WaitForSeconds(totalTimeTextShown);
                                    StartCoroutine(TextFadeOut());
                                    print("fading out text");
                                }
                            }
                            else
                            {
                                // A score of 5 ends a five-point match. Scores above 5 fall
                                // through every branch without effect.
                                if (playerScore == 5)
                                {
                                    playerScore5 = GameObject.Find("playerScore55");
                                    GameObject newSpecialEffect55 = (GameObject)Instantiate(specialEffect5, playerScore5.transform.position, this.transform.rotation);
                                    newSpecialEffect55.transform.parent = this.gameObject.transform;
                                    playerScore5.renderer.material.color = Color.red;
                                    print("player score = 5");
                                    // Here the marker turns red at once, but the match panel and
                                    // playerWinGame wait panelDelayTime seconds. Other code that
                                    // reads playerWinGame during that delay still sees false.
                                    yield return new WaitForSeconds(panelDelayTime);
                                    StartCoroutine(WinMatchPanel5());
                                    // playerWinGame is set after the panel coroutine has been
                                    // started, so the panel's first steps run before this flag is
                                    // true.
                                    playerWinGame = true;
                                    print("wins the entire game");
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The seven-point branch runs only when match3 and match5 are both false. It uses
                // specialEffect7, WinPanel7 and markers named "playerScore7" plus the score.
                if (match7)
                {            
                    if (playerScore == 1)
                    {
                        playerScore1 = GameObject.Find("playerScore71");
                        GameObject newSpecialEffect71 = (GameObject)Instantiate(specialEffect7, playerScore1.transform.position, this.transform.rotation);
                        newSpecialEffect71.transform.parent = this.gameObject.transform;
                        playerScore1.renderer.material.color = Color.red;
                        print("player score = 1");
                        StartCoroutine(WinPanel7());
                    }
                    else
                    {
                        if (playerScore == 2)
                        {
                            playerScore2 = GameObject.Find("playerScore72");
                            GameObject newSpecialEffect72 = (GameObject)Instantiate(specialEffect7, playerScore2.transform.position, this.transform.rotation);
                            newSpecialEffect72.transform.parent = this.gameObject.transform;
                            playerScore2.renderer.material.color = Color.red;
                            print("player score = 2");
                            StartCoroutine(WinPanel7());
                        }
                        else
                        {
                            if (playerScore == 3)
                            {
                                playerScore3 = GameObject.Find("playerScore73");
                                GameObject newSpecialEffect73 = (GameObject)Instantiate(specialEffect7, playerScore3.transform.position, this.transform.rotation);
                                newSpecialEffect73.transform.parent = this.gameObject.transform;
                                playerScore3.renderer.material.color = Color.red;
                                print("player score = 3");
                                StartCoroutine(WinPanel7());
                                // This shares the round3 flag with the five- and nine-point
                                // branches, so the third-point line shows once while round3 stays
                                // true, whichever match length is active.
                                if (haveOpponent && opponentTextActive == false && round3 == false)
                                {
                                    round3 = true;
                                    StartCoroutine(TextFadeIn());
                                    print("fading in text");
                                    opponentTextLabel.text = opponentRound3LoseLine; 
                                    yield return new WaitForSeconds(totalTimeTextShown);
                                    StartCoroutine(TextFadeOut());
                                    print("fading out text");
                                }
                            }
                            else
                            {
                                if (playerScore == 4)
                                {
                                    playerScore4 = GameObject.Find("playerScore74");
                                    GameObject newSpecialEffect74 = (GameObject)Instantiate(specialEffect7, playerScore4.transform.position, this.transform.rotation);
                                    newSpecialEffect74.transform.parent = this.gameObject.transform;
                                    playerScore4.renderer.material.color = Color.red;
                                    print("player score = 4");
                                    StartCoroutine(WinPanel7());
                                }
                                else
                                {
                                    if (playerScore == 5)
                                    {
                                        playerScore5 = GameObject.Find("playerScore75");
                                        GameObject newSpecialEffect75 = (GameObject)Instantiate(specialEffect7, playerScore5.transform.position, this.transform.rotation);
                                        newSpecialEffect75.transform.parent = this.gameObject.transform;
                                        playerScore5.renderer.material.color = Color.red;
                                        print("player score = 5");
                                        StartCoroutine(WinPanel7());
                                        // round5 works like round3 but for the fifth point. It is
                                        // shared with the nine-point branch and is also set before
                                        // the text shows.
                                        if (haveOpponent && opponentTextActive == false && round5 == false)
                                        {
                                            round5 = true;
                                            StartCoroutine(TextFadeIn());
                                            print("fading in text");
                                            opponentTextLabel.text = opponentRound5LoseLine; 
                                            yield return new WaitForSeconds(totalTimeTextShown);
                                            StartCoroutine(TextFadeOut());
                                            print("fading out text");
                                        }
                                    }
                                    else
                                    {
                                        if (playerScore == 6)
                                        {
                                            playerScore6 = GameObject.Find("playerScore76");
                                            GameObject newSpecialEffect76 = (GameObject)Instantiate(specialEffect7, playerScore6.transform.position, this.transform.rotation);
                                            newSpecialEffect76.transform.parent = this.gameObject.transform;
                                            playerScore6.renderer.material.color = Color.red;
                                            print("player score = 6");
                                            // Six of seven is the point before the match win in
                                            // this length.
                                            playerAboutToWin = true;
                                            StartCoroutine(WinPanel7());
                                            if (haveOpponent && opponentTextActive == false)
                                            {
                                                StartCoroutine(TextFadeIn());
                                                print("fading in text");
                                                opponentTextLabel.text = opponentAboutToLose; 
                                                yield return new WaitForSeconds(totalTimeTextShown);
                                                StartCoroutine(TextFadeOut());
                                                print("fading out text");
                                            }
                                        }
                                        else
                                        {
                                            // A score of 7 ends the seven-point match after a
                                            // panelDelayTime wait; the win panel comes before
                                            // playerWinGame is set, as in the five-point branch.
                                            if (playerScore == 7)
                                            {
                                                playerScore7 = GameObject.Find("playerScore77");
                                                GameObject newSpecialEffect77 = (GameObject)Instantiate(specialEffect7, playerScore7.transform.position, this.transform.rotation);
                                                newSpecialEffect77.transform.parent = this.gameObject.transform;
                                                playerScore7.renderer.material.color = Color.red;
                                                print("player score = 7");
                                                yield return new WaitForSeconds(panelDelayTime);
                                                StartCoroutine(WinMatchPanel7());
                                                playerWinGame = true;
                                                print("wins the entire game");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The nine-point branch runs only when the three other match flags are false.
                    // If match9 is false too, the score still goes up but nothing is shown.
                    if (match9)
                    {          
                        if (playerScore == 1)
                        {
                            playerScore1 = GameObject.Find("playerScore91");
                            GameObject newSpecialEffect91 = (GameObject)Instantiate(specialEffect9, playerScore1.transform.position, this.transform.rotation);
                            newSpecialEffect91.transform.parent = this.gameObject.transform;
                            playerScore1.renderer.material.color = Color.red;
                            print("player score = 1");
                            StartCoroutine(WinPanel9());
                        }
                        else
                        {
                            if (playerScore == 2)
                            {
                                playerScore2 = GameObject.Find("playerScore92");
                                GameObject newSpecialEffect92 = (GameObject)Instantiate(specialEffect9, playerScore2.transform.position, this.transform.rotation);
                                newSpecialEffect92.transform.parent = this.gameObject.transform;
                                playerScore2.renderer.material.color = Color.red;
                                print("player score = 2");
                                StartCoroutine(WinPanel9());
                            }
                            else
                            {
                                // Point 3 of the nine-point match shares the round3 line with the
                                // five- and seven-point matches.
                                if (playerScore == 3)
                                {
                                    playerScore3 = GameObject.Find("playerScore93");
                                    GameObject newSpecialEffect93 = (GameObject)Instantiate(specialEffect9, playerScore3.transform.position, this.transform.rotation);
                                    newSpecialEffect93.transform.parent = this.gameObject.transform;
                                    playerScore3.renderer.material.color = Color.red;
                                    print("player score = 3");
                                    StartCoroutine(WinPanel9());
                                    if (haveOpponent && opponentTextActive == false && round3 == false)
                                    {
                                        round3 = true;
                                        StartCoroutine(TextFadeIn());
                                        print("fading in text");
                                        opponentTextLabel.text = opponentRound3LoseLine; 
                                        yield return new WaitForSeconds(totalTimeTextShown);
                                        StartCoroutine(TextFadeOut());
                                        print("fading out text");
                                    }
                                }
                                else
                                {
                                    if (playerScore == 4)
                                    {
                                        playerScore4 = GameObject.Find("playerScore94");
                                        GameObject newSpecialEffect94 = (GameObject)Instantiate(specialEffect9, playerScore4.transform.position, this.transform.rotation);
                                        newSpecialEffect94.transform.parent = this.gameObject.transform;
                                        playerScore4.renderer.material.color = Color.red;
                                        print("player score = 4");
                                        StartCoroutine(WinPanel9());
                                    }
                                    else
                                    {
                                        // Point 5 of the nine-point match shares the round5 line
                                        // with the seven-point match.
                                        if (playerScore == 5)
                                        {
                                            playerScore5 = GameObject.Find("playerScore95");
                                            GameObject newSpecialEffect95 = (GameObject)Instantiate(specialEffect9, playerScore5.transform.position, this.transform.rotation);
                                            newSpecialEffect95.transform.parent = this.gameObject.transform;
                                            playerScore5.renderer.material.color = Color.red;
                                            print("player score = 5");
                                            StartCoroutine(WinPanel9());
                                            if (haveOpponent && opponentTextActive == false && round5 == false)
                                            {
                                                round5 = true;
                                                StartCoroutine(TextFadeIn());
                                                print("fading in text");
                                                opponentTextLabel.text = opponentRound5LoseLine; 
                                                yield return new WaitForSeconds(totalTimeTextShown);
                                                StartCoroutine(TextFadeOut());
                                                print("fading out text");
                                            }
                                        }
                                        else
                                        {
                                            if (playerScore == 6)
                                            {
                                                playerScore6 = GameObject.Find("playerScore96");
                                                GameObject newSpecialEffect96 = (GameObject)Instantiate(specialEffect9, playerScore6.transform.position, this.transform.rotation);
                                                newSpecialEffect96.transform.parent = this.gameObject.transform;
                                                playerScore6.renderer.material.color = Color.red;
                                                print("player score = 6");
                                                StartCoroutine(WinPanel9());
                                            }
                                            else
                                            {
                                                if (playerScore == 7)
                                                {
                                                    playerScore7 = GameObject.Find("playerScore97");
                                                    GameObject newSpecialEffect97 = (GameObject)Instantiate(specialEffect9, playerScore7.transform.position, this.transform.rotation);
                                                    newSpecialEffect97.transform.parent = this.gameObject.transform;
                                                    playerScore7.renderer.material.color = Color.red;
                                                    print("player score = 7");
                                                    StartCoroutine(WinPanel9());
                                                    // round7 appears only in this branch, because seven
                                                    // points is a mid-match score only when the match
                                                    // runs to nine.
                                                    if (haveOpponent && opponentTextActive == false && round7 == false)
                                                    {
                                                        round7 = true;
                                                        StartCoroutine(TextFadeIn());
                                                        print("fading in text");
                                                        opponentTextLabel.text = opponentRound7LoseLine; 
                                                        yield return new WaitForSeconds(totalTimeTextShown);
                                                        StartCoroutine(TextFadeOut());
                                                        print("fading out text");
                                                    }
                                                }
                                                else
                                                {
                                                    if (playerScore == 8)
                                                    {
                                                        playerScore8 = GameObject.Find("playerScore98");
                                                        GameObject newSpecialEffect98 = (GameObject)Instantiate(specialEffect9, playerScore8.transform.position, this.transform.rotation);
                                                        newSpecialEffect98.transform.parent = this.gameObject.transform;
                                                        playerScore8.renderer.material.color = Color.red;
                                                        print("player score = 8");
                                                        // Eight of nine is the point before the match win,
                                                        // so playerAboutToWin is set and the about-to-lose
                                                        // line may show.
                                                        playerAboutToWin = true;
                                                        StartCoroutine(WinPanel9());
                                                        if (haveOpponent && opponentTextActive == false)
                                                        {
                                                            StartCoroutine(TextFadeIn());
                                                            print("fading in text");
                                                            opponentTextLabel.text = opponentAboutToLose; 
                                                            yield return new WaitForSeconds(totalTimeTextShown);
                                                            StartCoroutine(TextFadeOut());
                                                            print("fading out text");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (playerScore == 9)
                                                        {
                                                            playerScore9 = GameObject.Find("playerScore99");
                                                            GameObject newSpecialEffect99 = (GameObject)Instantiate(specialEffect9, playerScore9.transform.position, this.transform.rotation);
                                                            newSpecialEffect99.transform.parent = this.gameObject.transform;
                                                            playerScore9.renderer.material.color = Color.red;
                                                            print("player score = 9");
                                                            // The final point waits panelDelayTime before the
                                                            // match panel starts and before playerWinGame is
                                                            // set, as in the five- and seven-point branches.
                                                            yield return new WaitForSeconds(panelDelayTime);
                                                            StartCoroutine(WinMatchPanel9());
                                                            playerWinGame = true;
                                                            print("wins the entire game");
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Exactly one of the three streak blocks below runs on each call. If playerWonLastRound
        // starts true, only this block runs and it keeps that flag true, so the two blocks after
        // it fail their tests. If both flags start false, the second block runs and sets
        // playerWonLastRound, which makes the third test fail. Only when playerWonLastRound is
        // false and NPCWonLastRound is true does the third block run.
        if (playerWonLastRound)
        {
            playerLoseInARow = 0;
            // Only this block resets playerLoseInARow and then adds to an ongoing win streak
            // without setting playerWonLastRound, because that flag is already true here.
            playerWinInARow++;
            playerUpset = false;
            NPCWonLastRound = false;
            // Each of the three streak blocks sets the same four avatar states: left happy shown,
            // left upset hidden, right happy hidden, right upset shown.
            avatarLeftHappy.SetActive(true);
            avatarLeftUpset.SetActive(false);
            avatarRightHappy.SetActive(false);
            avatarRightUpset.SetActive(true);
            // The test is ">=", so it holds on the third win in a row and on every later one. For
            // example, with playerWinInARow at 2 and playerWonLastRound true, this win makes it 3,
            // and NPCLose3TimesRow and NPCUpset are set. A fourth straight win makes it 4 and sets
            // them again.
            if (playerWinInARow >= 3)
            {
                NPCLose3TimesRow = true;
                NPCUpset = true;
                print("NPC has lost 3 times in a row or more");
                // opponentLoseThree is set before the text shows, so the three-in-a-row line
                // appears at most once while that flag stays true. Later streaks of three set the
                // NPC flags but skip the text.
                if (haveOpponent && opponentLoseThree == false && opponentTextActive == false)
                {
                    opponentLoseThree = true;
                    StartCoroutine(TextFadeIn());
                    print("fading in text");
                    opponentTextLabel.text = opponentLoseThreeInARowLine; 
                    // This wait comes after the avatar changes, so the avatars update at once and
                    // the coroutine ends only after the line has been shown.
                    yield return new WaitForSeconds(totalTimeTextShown);
                    StartCoroutine(TextFadeOut());
                    print("fading out text");
                }
            }
        }
        // This block covers the case where neither side is marked as winning the last round. It
        // also sets playerWonLastRound, which keeps the next block from running on the same call.
        if (!playerWonLastRound && !NPCWonLastRound)
        {
            // Unlike the other two blocks, this one does not reset playerLoseInARow; it only adds
            // one to the win streak and sets the two last-round flags.
            playerWinInARow++;
            playerUpset = false;
            playerWonLastRound = true;
            NPCWonLastRound = false;
            avatarLeftHappy.SetActive(true);
            avatarLeftUpset.SetActive(false);
            avatarRightHappy.SetActive(false);
            avatarRightUpset.SetActive(true);
            print("player has made a comeback");
        }
        // This runs when the NPC won the last round: NPCWonLastRound is true and
        // playerWonLastRound is false. It adds one to the win streak and sets playerWonLastRound.
        // The losing streak ends here.
        if (!playerWonLastRound)
        {
            playerLoseInARow = 0;
            playerWinInARow++;
            playerUpset = false;
            playerWonLastRound = true;
            // Clearing NPCWonLastRound here and setting playerWonLastRound means the next player
            // win takes the first block. There it can reach the three-in-a-row check.
            NPCWonLastRound = false;
            avatarLeftHappy.SetActive(true);
            avatarLeftUpset.SetActive(false);
            avatarRightHappy.SetActive(false);
            avatarRightUpset.SetActive(true);
            print("player has won the first round");
        }
    }
}
