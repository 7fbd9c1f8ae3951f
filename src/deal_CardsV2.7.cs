using System;
using Boo.Lang.Runtime;

public partial class deal_CardsV2 : UnityEngine.MonoBehaviour
{
    internal sealed partial class bv : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// Holds the owning component, so the enumerator made in GetEnumerator can reach
        /// ScoreScreen and the lock flags.
        /// </summary>
        public bv(deal_CardsV2 self_) => jg = self_;

        /// <summary>
        /// Each enumeration gets a fresh Enumerator, so starting this coroutine twice runs two
        /// independent delays, and ScoreScreen runs twice.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new Enumerator(jg);

        [Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal deal_CardsV2 self;

            public Enumerator(deal_CardsV2 self_) => self = self_;

            /// <summary>
            /// Runs as a coroutine. The first step locks input and waits panelDelayTime. The second
            /// opens the score screen. State 1 means it has finished and returns false for good.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        self.ScoreScreen();
                        // Sets the lock again after ScoreScreen, so input stays locked even if
                        // something cleared it during the wait.
                        self.lockplayerall = true;
                        // Moves to the finished state so any later MoveNext does nothing.
                        YieldDefault(1);
                        return false;
                    default:
                        // Locks player input before the wait, so no action can start while the
                        // score screen is pending.
                        self.lockplayerall = true;
                        return Yield(2, new UnityEngine.WaitForSeconds(self.panelDelayTime));
                }
            }
        }
    }

    /// <summary>
    /// Coroutine that records one player round win. It rewards the standing total, marks the next
    /// board slot for the active match length, shows panels and opponent taunts, then updates
    /// streaks and avatar moods.
    /// </summary>
    [Serializable]
    internal sealed class ca : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal deal_CardsV2 self;

        public ca(deal_CardsV2 self_) => self = self_;

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new Enumerator(self);

        [Serializable]
        internal sealed class Enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// The spawned effects are kept per enumerator and named by match length and slot. For
            /// example, effect74 is slot 4 of a best-of-seven board.
            /// </summary>
            internal UnityEngine.GameObject effect31;

            internal UnityEngine.GameObject effect32;

            internal UnityEngine.GameObject effect33;

            internal UnityEngine.GameObject effect51;

            internal UnityEngine.GameObject effect52;

            internal UnityEngine.GameObject effect53;

            internal UnityEngine.GameObject effect54;

            internal UnityEngine.GameObject effect55;

            internal UnityEngine.GameObject effect71;

            internal UnityEngine.GameObject effect72;

            internal UnityEngine.GameObject effect73;

            internal UnityEngine.GameObject effect74;

            internal UnityEngine.GameObject effect75;

            internal UnityEngine.GameObject effect76;

            internal UnityEngine.GameObject effect77;

            internal UnityEngine.GameObject effect91;

            internal UnityEngine.GameObject effect92;

            internal UnityEngine.GameObject effect93;

            internal UnityEngine.GameObject effect94;

            internal UnityEngine.GameObject effect95;

            internal UnityEngine.GameObject effect96;

            internal UnityEngine.GameObject effect97;

            internal UnityEngine.GameObject effect98;

            internal UnityEngine.GameObject effect99;

            internal deal_CardsV2 self;

            public Enumerator(deal_CardsV2 self_) => self = self_;

            /// <summary>
            /// State map. Default is the first step and scores the round. 2-4, 6-8 and 10-13 resume
            /// after a taunt has shown for totalTimeTextShown. 5, 9 and 14 resume after
            /// panelDelayTime on the final point of a 5, 7 or 9 match. 15 resumes after the
            /// three-in-a-row taunt. 1 means finished.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                    // After a taunt's display time has passed, it fades out and the normal streak
                    // update continues. This keeps taunts from overlapping the streak line.
                    case 3:
                    case 4:
                    case 6:
                    case 7:
                    case 8:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                        self.StartCoroutine_Auto(self.TextFadeOut());
                        UnityEngine.MonoBehaviour.print("fading out text");
                        return UpdateStreak();
                    // Match-winning points in 5, 7 and 9 matches open their match panel only after
                    // the panelDelayTime wait, so the last board mark shows first. Best-of-three
                    // does this right away, with no wait.
                    case 5:
                        self.StartCoroutine_Auto(self.WinMatchPanel5());
                        self.playerWinGame = true;
                        UnityEngine.MonoBehaviour.print("wins the entire game");
                        return UpdateStreak();
                    case 9:
                        self.StartCoroutine_Auto(self.WinMatchPanel7());
                        self.playerWinGame = true;
                        UnityEngine.MonoBehaviour.print("wins the entire game");
                        return UpdateStreak();
                    case 14:
                        self.StartCoroutine_Auto(self.WinMatchPanel9());
                        self.playerWinGame = true;
                        UnityEngine.MonoBehaviour.print("wins the entire game");
                        return UpdateStreak();
                    // Resumes after the lose-three taunt. It skips UpdateStreak, because the
                    // streak was already added before that yield.
                    case 15:
                        self.StartCoroutine_Auto(self.TextFadeOut());
                        UnityEngine.MonoBehaviour.print("fading out text");
                        return FinishRound();
                    // Any state not listed, including the initial 0, starts scoring.
                    default:
                        return ScoreRound();
                }
            }

            /// <summary>
            /// Preconditions: exactly one of match3, match5, match7 or match9 should be set, and
            /// playerScore should be the count before this win. Each slot uses GameObject.Find,
            /// which returns null when no object has that name. A missing board object then fails
            /// when its transform is read.
            /// </summary>
            private bool ScoreRound()
            {
                // Both locks are set before anything else, so the player cannot act while effects
                // and panels play.
                self.lockplayerall = true;
                self.lockplayer = true;
                // Only totals 15 to 20 earn a standing bonus. 21, or anything below 15, adds
                // nothing here. The values are exclusive, so at most one counter rises.
                if (self.playersHand == 20)
                {
                    self.standingOn20 = self.standingOn20 + 1;
                    UnityEngine.MonoBehaviour.print("added points for player standing on 20");
                }

                if (self.playersHand == 19)
                {
                    self.standingOn19 = self.standingOn19 + 1;
                    UnityEngine.MonoBehaviour.print("added points for player standing on 19");
                }

                if (self.playersHand == 18)
                {
                    self.standingOn18 = self.standingOn18 + 1;
                    UnityEngine.MonoBehaviour.print("added points for player standing on 18");
                }

                if (self.playersHand == 17)
                {
                    self.standingOn17 = self.standingOn17 + 1;
                    UnityEngine.MonoBehaviour.print("added points for player standing on 17");
                }

                if (self.playersHand == 16)
                {
                    self.standingOn16 = self.standingOn16 + 1;
                    UnityEngine.MonoBehaviour.print("added points for player standing on 16");
                }

                if (self.playersHand == 15)
                {
                    self.standingOn15 = self.standingOn15 + 1;
                    UnityEngine.MonoBehaviour.print("added points for player standing on 15");
                }

                UnityEngine.MonoBehaviour.print("Player Wins");
                self.playerWin = true;
                // The score is raised first. Every branch below reads the new value, so the first
                // win lands on slot 1.
                self.playerScore = self.playerScore + 1;
                if (self.match3 == true)
                {
                    if (self.playerScore == 1)
                    {
                        self.playerScore1 = UnityEngine.GameObject.Find("playerScore31");
                        effect31 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect3,
                            self.playerScore1.transform.position, self.transform.rotation);
                        // The effect is parented to this component's object, so it goes away with
                        // it instead of staying at the root of the scene.
                        effect31.transform.parent = self.gameObject.transform;
                        self.playerScore1.renderer.material.color = UnityEngine.Color.red;
                        UnityEngine.MonoBehaviour.print("player score = 1");
                        self.StartCoroutine_Auto(self.WinPanel3());
                        return UpdateStreak();
                    }

                    if (self.playerScore == 2)
                    {
                        self.playerScore2 = UnityEngine.GameObject.Find("playerScore32");
                        effect32 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect3,
                            self.playerScore2.transform.position, self.transform.rotation);
                        effect32.transform.parent = self.gameObject.transform;
                        self.playerScore2.renderer.material.color = UnityEngine.Color.red;
                        UnityEngine.MonoBehaviour.print("player score = 2");
                        // One point short of winning best-of-three. It flags the near-win and
                        // shows the about-to-lose line, unless a taunt is already showing.
                        self.playerAboutToWin = true;
                        self.StartCoroutine_Auto(self.WinPanel3());
                        if (self.haveOpponent == true && !self.opponentTextActive)
                        {
                            self.StartCoroutine_Auto(self.TextFadeIn());
                            UnityEngine.MonoBehaviour.print("fading in text");
                            self.opponentTextLabel.text = self.opponentAboutToLose;
                            // Waits totalTimeTextShown, then resumes at state 2, which fades the
                            // text out and goes on to the streak.
                            return Yield(2, new UnityEngine.WaitForSeconds(self.totalTimeTextShown));
                        }

                        return UpdateStreak();
                    }

                    if (self.playerScore == 3)
                    {
                        self.playerScore3 = UnityEngine.GameObject.Find("playerScore33");
                        effect33 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect3,
                            self.playerScore3.transform.position, self.transform.rotation);
                        effect33.transform.parent = self.gameObject.transform;
                        self.playerScore3.renderer.material.color = UnityEngine.Color.red;
                        UnityEngine.MonoBehaviour.print("player score = 3");
                        // The third point ends a best-of-three match at once. Unlike the longer
                        // matches, there is no panelDelayTime wait before the match panel.
                        self.playerWinGame = true;
                        UnityEngine.MonoBehaviour.print("wins the entire game");
                        self.StartCoroutine_Auto(self.WinMatchPanel3());
                    }

                    // Scores above 3 in best-of-three match no slot and only update the streak.
                    return UpdateStreak();
                }

                if (self.match5 == true)
                {
                    if (self.playerScore == 1)
                    {
                        self.playerScore1 = UnityEngine.GameObject.Find("playerScore51");
                        effect51 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect5,
                            self.playerScore1.transform.position, self.transform.rotation);
                        effect51.transform.parent = self.gameObject.transform;
                        self.playerScore1.renderer.material.color = UnityEngine.Color.red;
                        UnityEngine.MonoBehaviour.print("player score = 1");
                        self.StartCoroutine_Auto(self.WinPanel5());
                        return UpdateStreak();
                    }

                    if (self.playerScore == 2)
                    {
                        self.playerScore2 = UnityEngine.GameObject.Find("playerScore52");
                        effect52 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect5,
                            self.playerScore2.transform.position, self.transform.rotation);
                        effect52.transform.parent = self.gameObject.transform;
                        self.playerScore2.renderer.material.color = UnityEngine.Color.red;
                        UnityEngine.MonoBehaviour.print("player score = 2");
                        self.StartCoroutine_Auto(self.WinPanel5());
                        return UpdateStreak();
                    }

                    if (self.playerScore == 3)
                    {
                        self.playerScore3 = UnityEngine.GameObject.Find("playerScore53");
                        effect53 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect5,
                            self.playerScore3.transform.position, self.transform.rotation);
                        effect53.transform.parent = self.gameObject.transform;
                        self.playerScore3.renderer.material.color = UnityEngine.Color.red;
                        UnityEngine.MonoBehaviour.print("player score = 3");
                        self.StartCoroutine_Auto(self.WinPanel5());
                        // round3 makes the round-3 line show at most once until it is cleared
                        // elsewhere. When a taunt is already active, the line is skipped, not
                        // queued.
                        if (self.haveOpponent == true && !self.opponentTextActive && !self.round3)
                        {
                            self.round3 = true;
                            self.StartCoroutine_Auto(self.TextFadeIn());
                            UnityEngine.MonoBehaviour.print("fading in text");
                            self.opponentTextLabel.text = self.opponentRound3LoseLine;
                            return Yield(3, new UnityEngine.WaitForSeconds(self.totalTimeTextShown));
                        }

                        return UpdateStreak();
                    }

                    if (self.playerScore == 4)
                    {
                        self.playerScore4 = UnityEngine.GameObject.Find("playerScore54");
                        effect54 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect5,
                            self.playerScore4.transform.position, self.transform.rotation);
                        effect54.transform.parent = self.gameObject.transform;
                        self.playerScore4.renderer.material.color = UnityEngine.Color.red;
                        UnityEngine.MonoBehaviour.print("player score = 4");
                        self.playerAboutToWin = true;
                        self.StartCoroutine_Auto(self.WinPanel5());
                        if (self.haveOpponent == true && !self.opponentTextActive)
                        {
                            self.StartCoroutine_Auto(self.TextFadeIn());
                            UnityEngine.MonoBehaviour.print("fading in text");
                            self.opponentTextLabel.text = self.opponentAboutToLose;
                            return Yield(4, new UnityEngine.WaitForSeconds(self.totalTimeTextShown));
                        }

                        return UpdateStreak();
                    }

                    if (self.playerScore == 5)
                    {
                        self.playerScore5 = UnityEngine.GameObject.Find("playerScore55");
                        effect55 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect5,
                            self.playerScore5.transform.position, self.transform.rotation);
                        effect55.transform.parent = self.gameObject.transform;
                        self.playerScore5.renderer.material.color = UnityEngine.Color.red;
                        UnityEngine.MonoBehaviour.print("player score = 5");
                        // The winning point of best-of-five. It waits panelDelayTime, and state 5
                        // then opens WinMatchPanel5 and sets playerWinGame.
                        return Yield(5, new UnityEngine.WaitForSeconds(self.panelDelayTime));
                    }

                    // Scores above 5 in best-of-five fall through with no board mark.
                    return UpdateStreak();
                }

                if (self.match7 == true)
                {
                    if (self.playerScore == 1)
                    {
                        self.playerScore1 = UnityEngine.GameObject.Find("playerScore71");
                        effect71 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect7,
                            self.playerScore1.transform.position, self.transform.rotation);
                        effect71.transform.parent = self.gameObject.transform;
                        self.playerScore1.renderer.material.color = UnityEngine.Color.red;
                        UnityEngine.MonoBehaviour.print("player score = 1");
                        self.StartCoroutine_Auto(self.WinPanel7());
                        return UpdateStreak();
                    }

                    if (self.playerScore == 2)
                    {
                        self.playerScore2 = UnityEngine.GameObject.Find("playerScore72");
                        effect72 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect7,
                            self.playerScore2.transform.position, self.transform.rotation);
                        effect72.transform.parent = self.gameObject.transform;
                        self.playerScore2.renderer.material.color = UnityEngine.Color.red;
                        UnityEngine.MonoBehaviour.print("player score = 2");
                        self.StartCoroutine_Auto(self.WinPanel7());
                        return UpdateStreak();
                    }

                    if (self.playerScore == 3)
                    {
                        self.playerScore3 = UnityEngine.GameObject.Find("playerScore73");
                        effect73 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect7,
                            self.playerScore3.transform.position, self.transform.rotation);
                        effect73.transform.parent = self.gameObject.transform;
                        self.playerScore3.renderer.material.color = UnityEngine.Color.red;
                        UnityEngine.MonoBehaviour.print("player score = 3");
                        self.StartCoroutine_Auto(self.WinPanel7());
                        // round3 is shared across match lengths, so once it is set, the round-3
                        // line will not show in another match until it is reset.
                        if (self.haveOpponent == true && !self.opponentTextActive && !self.round3)
                        {
                            self.round3 = true;
                            self.StartCoroutine_Auto(self.TextFadeIn());
                            UnityEngine.MonoBehaviour.print("fading in text");
                            self.opponentTextLabel.text = self.opponentRound3LoseLine;
                            return Yield(6, new UnityEngine.WaitForSeconds(self.totalTimeTextShown));
                        }

                        return UpdateStreak();
                    }

                    if (self.playerScore == 4)
                    {
                        self.playerScore4 = UnityEngine.GameObject.Find("playerScore74");
                        effect74 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect7,
                            self.playerScore4.transform.position, self.transform.rotation);
                        effect74.transform.parent = self.gameObject.transform;
                        self.playerScore4.renderer.material.color = UnityEngine.Color.red;
                        UnityEngine.MonoBehaviour.print("player score = 4");
                        self.StartCoroutine_Auto(self.WinPanel7());
                        return UpdateStreak();
                    }

                    if (self.playerScore == 5)
                    {
                        self.playerScore5 = UnityEngine.GameObject.Find("playerScore75");
                        effect75 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect7,
                            self.playerScore5.transform.position, self.transform.rotation);
                        effect75.transform.parent = self.gameObject.transform;
                        self.playerScore5.renderer.material.color = UnityEngine.Color.red;
                        UnityEngine.MonoBehaviour.print("player score = 5");
                        self.StartCoroutine_Auto(self.WinPanel7());
                        // round5 makes the round-5 line show once. It resumes at state 7.
                        if (self.haveOpponent == true && !self.opponentTextActive && !self.round5)
                        {
                            self.round5 = true;
                            self.StartCoroutine_Auto(self.TextFadeIn());
                            UnityEngine.MonoBehaviour.print("fading in text");
                            self.opponentTextLabel.text = self.opponentRound5LoseLine;
                            return Yield(7, new UnityEngine.WaitForSeconds(self.totalTimeTextShown));
                        }

                        return UpdateStreak();
                    }

                    if (self.playerScore == 6)
                    {
                        self.playerScore6 = UnityEngine.GameObject.Find("playerScore76");
                        effect76 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect7,
                            self.playerScore6.transform.position, self.transform.rotation);
                        effect76.transform.parent = self.gameObject.transform;
                        self.playerScore6.renderer.material.color = UnityEngine.Color.red;
                        UnityEngine.MonoBehaviour.print("player score = 6");
                        // Sixth of seven points. It is the near-win taunt, and it resumes at state
                        // 8.
                        self.playerAboutToWin = true;
                        self.StartCoroutine_Auto(self.WinPanel7());
                        if (self.haveOpponent == true && !self.opponentTextActive)
                        {
                            self.StartCoroutine_Auto(self.TextFadeIn());
                            UnityEngine.MonoBehaviour.print("fading in text");
                            self.opponentTextLabel.text = self.opponentAboutToLose;
                            return Yield(8, new UnityEngine.WaitForSeconds(self.totalTimeTextShown));
                        }

                        return UpdateStreak();
                    }

                    if (self.playerScore == 7)
                    {
                        self.playerScore7 = UnityEngine.GameObject.Find("playerScore77");
                        effect77 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect7,
                            self.playerScore7.transform.position, self.transform.rotation);
                        effect77.transform.parent = self.gameObject.transform;
                        self.playerScore7.renderer.material.color = UnityEngine.Color.red;
                        UnityEngine.MonoBehaviour.print("player score = 7");
                        // The seventh point wins best-of-seven. State 9 opens WinMatchPanel7 after
                        // the delay.
                        return Yield(9, new UnityEngine.WaitForSeconds(self.panelDelayTime));
                    }

                    return UpdateStreak();
                }

                // No match length is set, so no board slot is marked. Only the streak is updated.
                if (self.match9 != true)
                    return UpdateStreak();
                if (self.playerScore == 1)
                {
                    self.playerScore1 = UnityEngine.GameObject.Find("playerScore91");
                    effect91 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect9,
                        self.playerScore1.transform.position, self.transform.rotation);
                    effect91.transform.parent = self.gameObject.transform;
                    self.playerScore1.renderer.material.color = UnityEngine.Color.red;
                    UnityEngine.MonoBehaviour.print("player score = 1");
                    self.StartCoroutine_Auto(self.WinPanel9());
                    return UpdateStreak();
                }

                if (self.playerScore == 2)
                {
                    self.playerScore2 = UnityEngine.GameObject.Find("playerScore92");
                    effect92 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect9,
                        self.playerScore2.transform.position, self.transform.rotation);
                    effect92.transform.parent = self.gameObject.transform;
                    self.playerScore2.renderer.material.color = UnityEngine.Color.red;
                    UnityEngine.MonoBehaviour.print("player score = 2");
                    self.StartCoroutine_Auto(self.WinPanel9());
                    return UpdateStreak();
                }

                if (self.playerScore == 3)
                {
                    self.playerScore3 = UnityEngine.GameObject.Find("playerScore93");
                    effect93 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect9,
                        self.playerScore3.transform.position, self.transform.rotation);
                    effect93.transform.parent = self.gameObject.transform;
                    self.playerScore3.renderer.material.color = UnityEngine.Color.red;
                    UnityEngine.MonoBehaviour.print("player score = 3");
                    self.StartCoroutine_Auto(self.WinPanel9());
                    if (self.haveOpponent == true && !self.opponentTextActive && !self.round3)
                    {
                        self.round3 = true;
                        self.StartCoroutine_Auto(self.TextFadeIn());
                        UnityEngine.MonoBehaviour.print("fading in text");
                        self.opponentTextLabel.text = self.opponentRound3LoseLine;
                        return Yield(10, new UnityEngine.WaitForSeconds(self.totalTimeTextShown));
                    }

                    return UpdateStreak();
                }

                if (self.playerScore == 4)
                {
                    self.playerScore4 = UnityEngine.GameObject.Find("playerScore94");
                    effect94 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect9,
                        self.playerScore4.transform.position, self.transform.rotation);
                    effect94.transform.parent = self.gameObject.transform;
                    self.playerScore4.renderer.material.color = UnityEngine.Color.red;
                    UnityEngine.MonoBehaviour.print("player score = 4");
                    self.StartCoroutine_Auto(self.WinPanel9());
                    return UpdateStreak();
                }

                if (self.playerScore == 5)
                {
                    self.playerScore5 = UnityEngine.GameObject.Find("playerScore95");
                    effect95 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect9,
                        self.playerScore5.transform.position, self.transform.rotation);
                    effect95.transform.parent = self.gameObject.transform;
                    self.playerScore5.renderer.material.color = UnityEngine.Color.red;
                    UnityEngine.MonoBehaviour.print("player score = 5");
                    self.StartCoroutine_Auto(self.WinPanel9());
                    if (self.haveOpponent == true && !self.opponentTextActive && !self.round5)
                    {
                        self.round5 = true;
                        self.StartCoroutine_Auto(self.TextFadeIn());
                        UnityEngine.MonoBehaviour.print("fading in text");
                        self.opponentTextLabel.text = self.opponentRound5LoseLine;
                        return Yield(11, new UnityEngine.WaitForSeconds(self.totalTimeTextShown));
                    }

                    return UpdateStreak();
                }

                if (self.playerScore == 6)
                {
                    self.playerScore6 = UnityEngine.GameObject.Find("playerScore96");
                    effect96 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect9,
                        self.playerScore6.transform.position, self.transform.rotation);
                    effect96.transform.parent = self.gameObject.transform;
                    self.playerScore6.renderer.material.color = UnityEngine.Color.red;
                    UnityEngine.MonoBehaviour.print("player score = 6");
                    self.StartCoroutine_Auto(self.WinPanel9());
                    return UpdateStreak();
                }

                if (self.playerScore == 7)
                {
                    self.playerScore7 = UnityEngine.GameObject.Find("playerScore97");
                    effect97 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect9,
                        self.playerScore7.transform.position, self.transform.rotation);
                    effect97.transform.parent = self.gameObject.transform;
                    self.playerScore7.renderer.material.color = UnityEngine.Color.red;
                    UnityEngine.MonoBehaviour.print("player score = 7");
                    self.StartCoroutine_Auto(self.WinPanel9());
                    // round7 makes the round-7 line show once. It is used only in best-of-nine,
                    // which resumes at state 12.
                    if (self.haveOpponent == true && !self.opponentTextActive && !self.round7)
                    {
                        self.round7 = true;
                        self.StartCoroutine_Auto(self.TextFadeIn());
                        UnityEngine.MonoBehaviour.print("fading in text");
                        self.opponentTextLabel.text = self.opponentRound7LoseLine;
                        return Yield(12, new UnityEngine.WaitForSeconds(self.totalTimeTextShown));
                    }

                    return UpdateStreak();
                }

                if (self.playerScore == 8)
                {
                    self.playerScore8 = UnityEngine.GameObject.Find("playerScore98");
                    effect98 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect9,
                        self.playerScore8.transform.position, self.transform.rotation);
                    effect98.transform.parent = self.gameObject.transform;
                    self.playerScore8.renderer.material.color = UnityEngine.Color.red;
                    UnityEngine.MonoBehaviour.print("player score = 8");
                    // Eighth of nine points, the near-win taunt. It resumes at state 13.
                    self.playerAboutToWin = true;
                    self.StartCoroutine_Auto(self.WinPanel9());
                    if (self.haveOpponent == true && !self.opponentTextActive)
                    {
                        self.StartCoroutine_Auto(self.TextFadeIn());
                        UnityEngine.MonoBehaviour.print("fading in text");
                        self.opponentTextLabel.text = self.opponentAboutToLose;
                        return Yield(13, new UnityEngine.WaitForSeconds(self.totalTimeTextShown));
                    }

                    return UpdateStreak();
                }

                // Scores outside 1 to 9 mark nothing.
                if (self.playerScore != 9)
                {
                    return UpdateStreak();
                }

                self.playerScore9 = UnityEngine.GameObject.Find("playerScore99");
                effect99 = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(self.specialEffect9,
                    self.playerScore9.transform.position, self.transform.rotation);
                effect99.transform.parent = self.gameObject.transform;
                self.playerScore9.renderer.material.color = UnityEngine.Color.red;
                UnityEngine.MonoBehaviour.print("player score = 9");
                // The ninth point wins best-of-nine. State 14 opens WinMatchPanel9 after
                // panelDelayTime.
                return Yield(14, new UnityEngine.WaitForSeconds(self.panelDelayTime));
            }

            /// <summary>
            /// Together with FinishRound, this adds exactly one to playerWinInARow per win. Here it
            /// adds one when the player also won the last round. Otherwise FinishRound adds it. For
            /// example, on a third straight win the count goes from 2 to 3 here.
            /// </summary>
            private bool UpdateStreak()
            {
                if (self.playerWonLastRound == true)
                {
                    // A repeat win clears the player's losing count and sets the avatars: left
                    // happy, right upset.
                    self.playerLoseInARow = 0;
                    self.playerWinInARow = self.playerWinInARow + 1;
                    self.playerUpset = false;
                    self.NPCWonLastRound = false;
                    self.avatarLeftHappy.SetActive(true);
                    self.avatarLeftUpset.SetActive(false);
                    self.avatarRightHappy.SetActive(false);
                    self.avatarRightUpset.SetActive(true);
                    // Uses >=, so every win from the third in a row on keeps the NPC marked upset.
                    // The taunt itself is guarded by opponentLoseThree, so it shows only once
                    // until that flag is cleared.
                    if (self.playerWinInARow >= 3)
                    {
                        self.NPCLose3TimesRow = true;
                        self.NPCUpset = true;
                        UnityEngine.MonoBehaviour.print("NPC has lost 3 times in a row or more");
                        if (self.haveOpponent == true && !self.opponentLoseThree && !self.opponentTextActive)
                        {
                            self.opponentLoseThree = true;
                            self.StartCoroutine_Auto(self.TextFadeIn());
                            UnityEngine.MonoBehaviour.print("fading in text");
                            self.opponentTextLabel.text = self.opponentLoseThreeInARowLine;
                            // Resumes at state 15, which fades the text out and goes straight to
                            // FinishRound.
                            return Yield(15, new UnityEngine.WaitForSeconds(self.totalTimeTextShown));
                        }
                    }
                }

                return FinishRound();
            }

            /// <summary>
            /// Finishes the round. It records that the player won last and sets the avatar moods
            /// when this was not already done, then ends the coroutine.
            /// </summary>
            private bool FinishRound()
            {
                // Neither side won last round. This also covers the first round of a match, when
                // both flags are false. This block sets playerWonLastRound, so the next block does
                // not add a second streak point.
                if (self.playerWonLastRound == false && self.NPCWonLastRound == false)
                {
                    self.playerWinInARow = self.playerWinInARow + 1;
                    self.playerUpset = false;
                    self.playerWonLastRound = true;
                    self.NPCWonLastRound = false;
                    self.avatarLeftHappy.SetActive(true);
                    self.avatarLeftUpset.SetActive(false);
                    self.avatarRightHappy.SetActive(false);
                    self.avatarRightUpset.SetActive(true);
                    UnityEngine.MonoBehaviour.print("player has made a comeback");
                }

                // The player did not win last, so the NPC did. This win starts or continues the
                // streak. The block is skipped after the block above, because that block sets the
                // flag to true.
                if (self.playerWonLastRound == false)
                {
                    self.playerWinInARow = self.playerWinInARow + 1;
                    self.playerUpset = false;
                    self.playerWonLastRound = true;
                    self.NPCWonLastRound = false;
                    self.avatarLeftHappy.SetActive(true);
                    self.avatarLeftUpset.SetActive(false);
                    self.avatarRightHappy.SetActive(false);
                    self.avatarRightUpset.SetActive(true);
                    UnityEngine.MonoBehaviour.print("player has won the first round");
                }

                // State 1 marks the coroutine as finished, so any later MoveNext returns false.
                YieldDefault(1);
                return false;
            }
        }
    }

    [Serializable]
    internal sealed partial class cc : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal deal_CardsV2 self;

        public cc(deal_CardsV2 self_) => self = self_;

        /// <summary>
        /// Each enumeration builds a new cd bound to the same owning component.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator() => new cd(self);
    }
}
