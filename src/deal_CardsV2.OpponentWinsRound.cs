/*
 * Runs as a coroutine when the opponent takes a round. It raises the opponent's score, then marks
 * that point on the scoreboard for the active match length (3, 5, 7 or 9) by spawning an effect,
 * tinting the marker red and starting a round-lost or match-lost panel. At some scores it also
 * shows a timed opponent taunt. After any waits finish, it updates the shared streak counters and
 * the two sets of avatar faces that the player-side logic also reads and writes.
 */
using System.Collections;
using UnityEngine;

public partial class deal_CardsV2 : MonoBehaviour
{
    /// <summary>
    /// Must be started with StartCoroutine. Each yield inside the scoreboard branches holds back
    /// the streak bookkeeping at the end, so those counters change only after any panel delay or
    /// taunt time has passed.
    /// </summary>
    public IEnumerator OpponentWinsRound()
    {
        Debug.Log("Opponent Wins");
        // These flags are set before the first yield, so they are already in place for the whole
        // wait that may follow.
        opponentWin = true;
        lockplayerall = true;
        lockplayer = true;
        // The score rises before the branches test it, so each branch matches the new total. For
        // example, a first loss moves the score from 0 to 1 and takes the "== 1" branch.
        opponentScore++;
        // The match flags are tested in the order 3, 5, 7, 9 and only the first true one is used.
        // If none is true, or the score matches no branch, no marker changes and control goes
        // straight to the streak logic.
        if (match3 == true)
        {
            if (opponentScore == 1)
            {
                // The marker names follow the pattern match digit then score digit, such as
                // opponentScore31. GameObject.Find returns only an active object with that exact
                // name, so the marker must exist and be active in the scene, or the next line
                // fails on a null reference.
                opponentScore1 = GameObject.Find("opponentScore31");
                // The effect is placed at the marker's position but takes this object's rotation,
                // not the marker's.
                GameObject effect = (GameObject)Instantiate(specialEffect3, opponentScore1.transform.position, transform.rotation);
                // Parenting the effect to this object keeps its world position, and it is then
                // destroyed along with this object.
                effect.transform.parent = gameObject.transform;
                // Reading Renderer.material gives this renderer its own material instance, so only
                // this marker turns red and other objects sharing the material keep their colour.
                opponentScore1.GetComponent<Renderer>().material.color = Color.red;
                // StartCoroutine_Auto starts the panel and does not wait for it, so the panel runs
                // alongside the rest of this method.
                StartCoroutine_Auto(LosePanel3());
            }
            else if (opponentScore == 2)
            {
                opponentScore2 = GameObject.Find("opponentScore32");
                GameObject effect = (GameObject)Instantiate(specialEffect3, opponentScore2.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore2.GetComponent<Renderer>().material.color = Color.red;
                StartCoroutine_Auto(LosePanel3());
                // playerAboutToLose is set when the opponent is one point short of winning: 2 of 3
                // here, and 4 of 5, 6 of 7 and 8 of 9 in the other branches.
                playerAboutToLose = true;
                // The about-to-win taunt has no one-shot flag, so it shows each time this score is
                // reached while an opponent exists and no taunt text is active.
                if (haveOpponent == true && opponentTextActive == false)
                {
                    // The fade-in starts before the label text is set. Both happen in the same
                    // frame, so the new line is already in place when the fade is first drawn.
                    StartCoroutine_Auto(TextFadeIn());
                    Debug.Log("fading in text");
                    opponentTextLabel.text = opponentAboutToWin;
                    // This wait pauses the whole coroutine for totalTimeTextShown seconds, after
                    // which the fade-out starts and the streak logic runs.
                    yield return new WaitForSeconds(totalTimeTextShown);
                    StartCoroutine_Auto(TextFadeOut());
                    Debug.Log("fading out text");
                }
            }
            else if (opponentScore == 3)
            {
                opponentScore3 = GameObject.Find("opponentScore33");
                GameObject effect = (GameObject)Instantiate(specialEffect3, opponentScore3.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore3.GetComponent<Renderer>().material.color = Color.red;
                // On the winning point no per-round LosePanel is started. Instead the match panel
                // starts after panelDelayTime seconds, so the marker effect can play first.
                yield return new WaitForSeconds(panelDelayTime);
                StartCoroutine_Auto(LoseMatchPanel3());
                // opponentWinGame becomes true only after that delay, so code that reads it during
                // the wait still sees false.
                opponentWinGame = true;
            }
        }
        else if (match5 == true)
        {
            // The five-round branch follows the same pattern with its own markers, effect and
            // panels. It adds a one-time taunt at three points and the about-to-win taunt at four.
            if (opponentScore == 1)
            {
                opponentScore1 = GameObject.Find("opponentScore51");
                GameObject effect = (GameObject)Instantiate(specialEffect5, opponentScore1.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore1.GetComponent<Renderer>().material.color = Color.red;
                StartCoroutine_Auto(LosePanel5());
            }
            else if (opponentScore == 2)
            {
                opponentScore2 = GameObject.Find("opponentScore52");
                GameObject effect = (GameObject)Instantiate(specialEffect5, opponentScore2.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore2.GetComponent<Renderer>().material.color = Color.red;
                StartCoroutine_Auto(LosePanel5());
            }
            else if (opponentScore == 3)
            {
                opponentScore3 = GameObject.Find("opponentScore53");
                GameObject effect = (GameObject)Instantiate(specialEffect5, opponentScore3.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore3.GetComponent<Renderer>().material.color = Color.red;
                StartCoroutine_Auto(LosePanel5());
                // The round3, round5 and round7 flags stop each milestone taunt from repeating.
                if (haveOpponent == true && opponentTextActive == false && round3 == false)
                {
                    // The flag is set before the wait, so the taunt is marked as shown even while
                    // it is still on screen.
                    round3 = true;
                    StartCoroutine_Auto(TextFadeIn());
                    Debug.Log("fading in text");
                    opponentTextLabel.text = opponentRound3WinLine;
                    yield return new WaitForSeconds(totalTimeTextShown);
                    StartCoroutine_Auto(TextFadeOut());
                    Debug.Log("fading out text");
                }
            }
            else if (opponentScore == 4)
            {
                opponentScore4 = GameObject.Find("opponentScore54");
                GameObject effect = (GameObject)Instantiate(specialEffect5, opponentScore4.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore4.GetComponent<Renderer>().material.color = Color.red;
                // Here playerAboutToLose is set before the panel starts, while the three-round
                // branch sets it after. Both happen in the same frame.
                playerAboutToLose = true;
                StartCoroutine_Auto(LosePanel5());
                if (haveOpponent == true && opponentTextActive == false)
                {
                    StartCoroutine_Auto(TextFadeIn());
                    Debug.Log("fading in text");
                    opponentTextLabel.text = opponentAboutToWin;
                    yield return new WaitForSeconds(totalTimeTextShown);
                    StartCoroutine_Auto(TextFadeOut());
                    Debug.Log("fading out text");
                }
            }
            else if (opponentScore == 5)
            {
                opponentScore5 = GameObject.Find("opponentScore55");
                GameObject effect = (GameObject)Instantiate(specialEffect5, opponentScore5.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore5.GetComponent<Renderer>().material.color = Color.red;
                // Five points ends a five-round match, using the same delay-then-panel order as
                // the three-round branch.
                yield return new WaitForSeconds(panelDelayTime);
                StartCoroutine_Auto(LoseMatchPanel5());
                opponentWinGame = true;
            }
        }
        else if (match7 == true)
        {
            // The seven-round branch adds one-time taunts at three and five points, the
            // about-to-win taunt at six, and a one-time taunt after the match is won at seven.
            if (opponentScore == 1)
            {
                opponentScore1 = GameObject.Find("opponentScore71");
                GameObject effect = (GameObject)Instantiate(specialEffect7, opponentScore1.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore1.GetComponent<Renderer>().material.color = Color.red;
                StartCoroutine_Auto(LosePanel7());
            }
            else if (opponentScore == 2)
            {
                opponentScore2 = GameObject.Find("opponentScore72");
                GameObject effect = (GameObject)Instantiate(specialEffect7, opponentScore2.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore2.GetComponent<Renderer>().material.color = Color.red;
                StartCoroutine_Auto(LosePanel7());
            }
            else if (opponentScore == 3)
            {
                opponentScore3 = GameObject.Find("opponentScore73");
                GameObject effect = (GameObject)Instantiate(specialEffect7, opponentScore3.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore3.GetComponent<Renderer>().material.color = Color.red;
                StartCoroutine_Auto(LosePanel7());
                // This checks the same round3 flag as the five- and nine-round branches, so once
                // it is true the three-point taunt is skipped for every match length.
                if (haveOpponent == true && opponentTextActive == false && round3 == false)
                {
                    round3 = true;
                    StartCoroutine_Auto(TextFadeIn());
                    Debug.Log("fading in text");
                    opponentTextLabel.text = opponentRound3WinLine;
                    yield return new WaitForSeconds(totalTimeTextShown);
                    StartCoroutine_Auto(TextFadeOut());
                    Debug.Log("fading out text");
                }
            }
            else if (opponentScore == 4)
            {
                opponentScore4 = GameObject.Find("opponentScore74");
                GameObject effect = (GameObject)Instantiate(specialEffect7, opponentScore4.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore4.GetComponent<Renderer>().material.color = Color.red;
                StartCoroutine_Auto(LosePanel7());
            }
            else if (opponentScore == 5)
            {
                opponentScore5 = GameObject.Find("opponentScore75");
                GameObject effect = (GameObject)Instantiate(specialEffect7, opponentScore5.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore5.GetComponent<Renderer>().material.color = Color.red;
                StartCoroutine_Auto(LosePanel7());
                if (haveOpponent == true && opponentTextActive == false && round5 == false)
                {
                    StartCoroutine_Auto(TextFadeIn());
                    // round5 is set after the fade-in starts but still before the wait, so a
                    // second pass cannot start the taunt again during it.
                    round5 = true;
                    Debug.Log("fading in text");
                    opponentTextLabel.text = opponentRound5WinLine;
                    yield return new WaitForSeconds(totalTimeTextShown);
                    StartCoroutine_Auto(TextFadeOut());
                    Debug.Log("fading out text");
                }
            }
            else if (opponentScore == 6)
            {
                opponentScore6 = GameObject.Find("opponentScore76");
                GameObject effect = (GameObject)Instantiate(specialEffect7, opponentScore6.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore6.GetComponent<Renderer>().material.color = Color.red;
                playerAboutToLose = true;
                StartCoroutine_Auto(LosePanel7());
                if (haveOpponent == true && opponentTextActive == false)
                {
                    StartCoroutine_Auto(TextFadeIn());
                    Debug.Log("fading in text");
                    opponentTextLabel.text = opponentAboutToWin;
                    yield return new WaitForSeconds(totalTimeTextShown);
                    StartCoroutine_Auto(TextFadeOut());
                    Debug.Log("fading out text");
                }
            }
            else if (opponentScore == 7)
            {
                opponentScore7 = GameObject.Find("opponentScore77");
                GameObject effect = (GameObject)Instantiate(specialEffect7, opponentScore7.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore7.GetComponent<Renderer>().material.color = Color.red;
                // In the seven-round match the match panel starts first, and the round-seven taunt
                // can still show on top of it afterwards.
                yield return new WaitForSeconds(panelDelayTime);
                StartCoroutine_Auto(LoseMatchPanel7());
                opponentWinGame = true;
                // This taunt waits for totalTimeTextShown after the panel delay, so the streak
                // logic here runs after both waits.
                if (haveOpponent == true && opponentTextActive == false && round7 == false)
                {
                    StartCoroutine_Auto(TextFadeIn());
                    round7 = true;
                    Debug.Log("fading in text");
                    opponentTextLabel.text = opponentRound7WinLine;
                    yield return new WaitForSeconds(totalTimeTextShown);
                    StartCoroutine_Auto(TextFadeOut());
                    Debug.Log("fading out text");
                }
            }
        }
        else if (match9 == true)
        {
            // The nine-round branch gives one-time taunts at three, five and seven points, the
            // about-to-win taunt at eight, and ends the match at nine.
            if (opponentScore == 1)
            {
                opponentScore1 = GameObject.Find("opponentScore91");
                GameObject effect = (GameObject)Instantiate(specialEffect9, opponentScore1.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore1.GetComponent<Renderer>().material.color = Color.red;
                StartCoroutine_Auto(LosePanel9());
            }
            else if (opponentScore == 2)
            {
                opponentScore2 = GameObject.Find("opponentScore92");
                GameObject effect = (GameObject)Instantiate(specialEffect9, opponentScore2.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore2.GetComponent<Renderer>().material.color = Color.red;
                StartCoroutine_Auto(LosePanel9());
            }
            else if (opponentScore == 3)
            {
                opponentScore3 = GameObject.Find("opponentScore93");
                GameObject effect = (GameObject)Instantiate(specialEffect9, opponentScore3.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore3.GetComponent<Renderer>().material.color = Color.red;
                StartCoroutine_Auto(LosePanel9());
                // round3, round5 and round7 are the same flags used by the seven-round branch, so
                // a taunt marked there is also skipped here.
                if (haveOpponent == true && opponentTextActive == false && round3 == false)
                {
                    StartCoroutine_Auto(TextFadeIn());
                    round3 = true;
                    Debug.Log("fading in text");
                    opponentTextLabel.text = opponentRound3WinLine;
                    yield return new WaitForSeconds(totalTimeTextShown);
                    StartCoroutine_Auto(TextFadeOut());
                    Debug.Log("fading out text");
                }
            }
            else if (opponentScore == 4)
            {
                opponentScore4 = GameObject.Find("opponentScore94");
                GameObject effect = (GameObject)Instantiate(specialEffect9, opponentScore4.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore4.GetComponent<Renderer>().material.color = Color.red;
                StartCoroutine_Auto(LosePanel9());
            }
            else if (opponentScore == 5)
            {
                opponentScore5 = GameObject.Find("opponentScore95");
                GameObject effect = (GameObject)Instantiate(specialEffect9, opponentScore5.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore5.GetComponent<Renderer>().material.color = Color.red;
                StartCoroutine_Auto(LosePanel9());
                if (haveOpponent == true && opponentTextActive == false && round5 == false)
                {
                    StartCoroutine_Auto(TextFadeIn());
                    round5 = true;
                    Debug.Log("fading in text");
                    opponentTextLabel.text = opponentRound5WinLine;
                    yield return new WaitForSeconds(totalTimeTextShown);
                    StartCoroutine_Auto(TextFadeOut());
                    Debug.Log("fading out text");
                }
            }
            else if (opponentScore == 6)
            {
                opponentScore6 = GameObject.Find("opponentScore96");
                GameObject effect = (GameObject)Instantiate(specialEffect9, opponentScore6.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore6.GetComponent<Renderer>().material.color = Color.red;
                StartCoroutine_Auto(LosePanel9());
            }
            else if (opponentScore == 7)
            {
                opponentScore7 = GameObject.Find("opponentScore97");
                GameObject effect = (GameObject)Instantiate(specialEffect9, opponentScore7.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore7.GetComponent<Renderer>().material.color = Color.red;
                StartCoroutine_Auto(LosePanel9());
                if (haveOpponent == true && opponentTextActive == false && round7 == false)
                {
                    StartCoroutine_Auto(TextFadeIn());
                    round7 = true;
                    Debug.Log("fading in text");
                    opponentTextLabel.text = opponentRound7WinLine;
                    yield return new WaitForSeconds(totalTimeTextShown);
                    StartCoroutine_Auto(TextFadeOut());
                    Debug.Log("fading out text");
                }
            }
            else if (opponentScore == 8)
            {
                opponentScore8 = GameObject.Find("opponentScore98");
                GameObject effect = (GameObject)Instantiate(specialEffect9, opponentScore8.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore8.GetComponent<Renderer>().material.color = Color.red;
                // Eight of nine is the last point before the match is lost, so playerAboutToLose
                // is set here.
                playerAboutToLose = true;
                StartCoroutine_Auto(LosePanel9());
                if (haveOpponent == true && opponentTextActive == false)
                {
                    StartCoroutine_Auto(TextFadeIn());
                    Debug.Log("fading in text");
                    opponentTextLabel.text = opponentAboutToWin;
                    yield return new WaitForSeconds(totalTimeTextShown);
                    StartCoroutine_Auto(TextFadeOut());
                    Debug.Log("fading out text");
                }
            }
            else if (opponentScore == 9)
            {
                opponentScore9 = GameObject.Find("opponentScore99");
                GameObject effect = (GameObject)Instantiate(specialEffect9, opponentScore9.transform.position, transform.rotation);
                effect.transform.parent = gameObject.transform;
                opponentScore9.GetComponent<Renderer>().material.color = Color.red;
                // Nine points ends the nine-round match. Unlike the seven-round final, no taunt
                // follows the match panel.
                yield return new WaitForSeconds(panelDelayTime);
                StartCoroutine_Auto(LoseMatchPanel9());
                opponentWinGame = true;
            }
        }

        // This streak logic runs for every opponent win, whatever the match length and score.
        // NPCWonLastRound is true only if an earlier opponent win already set it, through the
        // branches further down.
        if (NPCWonLastRound == true)
        {
            // Worked trace: the first loss, with neither side having won before, goes through the
            // lower branch and sets the count to 1. The second loss comes here and makes it 2, and
            // the third makes it 3, which triggers the block below.
            playerLoseInARow++;
            // Only this path clears the player's win streak. The lower branches change
            // playerLoseInARow but leave playerWinInARow as it was.
            playerWinInARow = 0;
            NPCUpset = false;
            playerWonLastRound = false;
            // All three streak paths set the same faces: the left avatar upset and the right
            // avatar happy.
            avatarLeftHappy.SetActive(false);
            avatarLeftUpset.SetActive(true);
            avatarRightHappy.SetActive(true);
            avatarRightUpset.SetActive(false);
            // The >= test stays true for the fourth and later losses too, so the two flags stay
            // set. opponentWinThree then keeps the taunt to a single showing.
            if (playerLoseInARow >= 3)
            {
                playerLose3TimesRow = true;
                playerUpset = true;
                Debug.Log("Player has lost 3 times in a row or more");
                if (haveOpponent == true && opponentWinThree == false && opponentTextActive == false)
                {
                    // Setting opponentWinThree before the wait keeps the taunt from starting again
                    // even while it is still on screen.
                    opponentWinThree = true;
                    StartCoroutine_Auto(TextFadeIn());
                    Debug.Log("fading in text");
                    opponentTextLabel.text = opponentWinThreeInARowLine;
                    yield return new WaitForSeconds(totalTimeTextShown);
                    StartCoroutine_Auto(TextFadeOut());
                    Debug.Log("fading out text");
                }
            }
        }
        else if (NPCWonLastRound == false)
        {
            // The outer test has already found NPCWonLastRound false, so this branch runs when
            // neither side won the previous round, such as at the very first round.
            if (playerWonLastRound == false)
            {
                playerLoseInARow++;
                NPCUpset = false;
                // Setting NPCWonLastRound here sends the next opponent win through the upper
                // branch, where the losing streak keeps counting.
                NPCWonLastRound = true;
                playerWonLastRound = false;
                avatarLeftHappy.SetActive(false);
                avatarLeftUpset.SetActive(true);
                avatarRightHappy.SetActive(true);
                avatarRightUpset.SetActive(false);
                Debug.Log("NPC has made a comeback");
            }
            else if (NPCWonLastRound == false)
            {
                // playerLoseInARow goes up from whatever value it held, and playerWinInARow is not
                // touched on this path.
                playerLoseInARow++;
                NPCUpset = false;
                NPCWonLastRound = true;
                // Clearing playerWonLastRound and setting NPCWonLastRound hands the last-round
                // winner to the opponent, so a further opponent win takes the upper branch.
                playerWonLastRound = false;
                avatarLeftHappy.SetActive(false);
                avatarLeftUpset.SetActive(true);
                avatarRightHappy.SetActive(true);
                avatarRightUpset.SetActive(false);
                Debug.Log("NPC has won the first round");
            }
        }
    }
}
