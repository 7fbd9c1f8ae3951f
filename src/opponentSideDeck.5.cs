public partial class opponentSideDeck : UnityEngine.MonoBehaviour
{
    internal sealed partial class cq : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal sealed partial class cr : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Dealing is a Boo generator state machine. Each Yield(n, wait) saves n as the next
            /// state and pauses for balancedTime seconds, so a balanced deal places one card per
            /// wait. State 0 picks the mode, and each later state deals exactly one card. The deal
            /// ends when a terminal state calls YieldDefault(1) and returns false.
            /// </summary>
            public override bool MoveNext()
            {
                // State numbers form four separate chains. The 3-card match runs 2, 3, 4. The
                // 5-card match runs 5 to 11, the 7-card match 12 to 20, and the 9-card match 21 to
                // 31. Jumping between chains would place cards on another match size's positions,
                // so a new state must be yielded only from within its own chain.
                switch (_state)
                {
                    case 0:
                    {
                        // Outside arcade mode nothing is dealt. The generator finishes at once and
                        // leaves the deck state untouched.
                        if (!ox.arcadeMode)
                        {
                            YieldDefault(1);
                            return false;
                        }
                        // The balanced flags are checked in order 3, 5, 7, 9, and the first true
                        // one wins. If several script flags are set, the smaller match size takes
                        // precedence.
                        if (ox.script.match3Balanced)
                        {
                            // All four Op flags are written every time, so exactly one is true
                            // after this block. Code that later reads them, such as LoadDecks or
                            // LoadBalancedDeck, can rely on a single active mode.
                            ox.match3OpBalanced = true;
                            ox.match5OpBalanced = false;
                            ox.match7OpBalanced = false;
                            ox.match9OpBalanced = false;
                            // LoadDecks must run before any Random.Range on the colour lists,
                            // because the draws below index into those lists. If a list were empty
                            // here, Range(0, 0) would return 0 and the indexer would throw.
                            ox.LoadDecks();
                            // Random.Range with int arguments excludes the upper bound. With Count
                            // = 4 the index is 0 to 3, which is always a valid list index while
                            // the list is non-empty.
                            mf = UnityEngine.Random.Range(0, ox.sideOpponentCardsTieBreaker.Count);
                            ox.go11 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsTieBreaker[mf]) as UnityEngine.GameObject;
                            ox.go11.transform.position = ox.position31.transform.position;
                            // go5 is set to the card just placed before CardDetection runs, so the
                            // detection step always sees the newest card. Reordering these two
                            // lines would make it inspect the previous card.
                            ox.go5 = ox.go11;
                            ox.CardDetection();
                            // The drawn prefab is removed after instantiation, so the same entry
                            // cannot be dealt twice in one match. The pool shrinks by one for each
                            // card drawn from it.
                            ox.sideOpponentCardsTieBreaker.RemoveAt(mf);
                            // Without xRayVision a card back is spawned at the card's exact
                            // position and rotation and parented to it. The back then covers the
                            // face and moves or is destroyed along with the card. With xRayVision
                            // the face stays visible.
                            if (!ox.xRayVision)
                            {
                                mg = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go11.transform.position, ox.go11.transform.rotation);
                                mg.transform.parent = ox.go11.transform;
                            }
                            // Mix for 3 cards: tie-breaker, then yellow, blue/red and plus/minus.
                            // Each card is dealt after one balancedTime wait.
                            return Yield(2, new UnityEngine.WaitForSeconds(ox.balancedTime));
                        }
                        // Mix for 5 cards: three blue/red, two plus/minus, one tie-breaker and two
                        // yellow across states 0 and 5 to 11. The full chain places eight cards at
                        // positions 51 to 58.
                        if (ox.script.match5Balanced)
                        {
                            ox.match3OpBalanced = false;
                            ox.match5OpBalanced = true;
                            ox.match7OpBalanced = false;
                            ox.match9OpBalanced = false;
                            ox.LoadDecks();
                            mn = UnityEngine.Random.Range(0, ox.sideOpponentCardsBlueRed.Count);
                            ox.go11 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsBlueRed[mn]) as UnityEngine.GameObject;
                            ox.go11.transform.position = ox.position51.transform.position;
                            ox.go5 = ox.go11;
                            ox.CardDetection();
                            ox.sideOpponentCardsBlueRed.RemoveAt(mn);
                            if (!ox.xRayVision)
                            {
                                mo = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go11.transform.position, ox.go11.transform.rotation);
                                mo.transform.parent = ox.go11.transform;
                            }
                            // This continues the 5-card chain at state 5. The states 2 to 4 used
                            // by the 3-card match are skipped.
                            return Yield(5, new UnityEngine.WaitForSeconds(ox.balancedTime));
                        }
                        // Mix for 7 cards: four blue/red, two plus/minus, one tie-breaker and
                        // three yellow, at positions 71 to 80 across states 0 and 12 to 20.
                        if (ox.script.match7Balanced)
                        {
                            ox.match3OpBalanced = false;
                            ox.match5OpBalanced = false;
                            ox.match7OpBalanced = true;
                            ox.match9OpBalanced = false;
                            ox.LoadDecks();
                            nd = UnityEngine.Random.Range(0, ox.sideOpponentCardsBlueRed.Count);
                            ox.go11 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsBlueRed[nd]) as UnityEngine.GameObject;
                            ox.go11.transform.position = ox.position71.transform.position;
                            ox.go5 = ox.go11;
                            ox.CardDetection();
                            ox.sideOpponentCardsBlueRed.RemoveAt(nd);
                            if (!ox.xRayVision)
                            {
                                ne = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go11.transform.position, ox.go11.transform.rotation);
                                ne.transform.parent = ox.go11.transform;
                            }
                            return Yield(12, new UnityEngine.WaitForSeconds(ox.balancedTime));
                        }
                        // Mix for 9 cards: four blue/red, three plus/minus, two tie-breakers and
                        // three yellow, at positions 91 to 102 across states 0 and 21 to 31.
                        if (ox.script.match9Balanced)
                        {
                            ox.match3OpBalanced = false;
                            ox.match5OpBalanced = false;
                            ox.match7OpBalanced = false;
                            ox.match9OpBalanced = true;
                            ox.LoadDecks();
                            nx = UnityEngine.Random.Range(0, ox.sideOpponentCardsBlueRed.Count);
                            ox.go11 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsBlueRed[nx]) as UnityEngine.GameObject;
                            ox.go11.transform.position = ox.position91.transform.position;
                            ox.go5 = ox.go11;
                            ox.CardDetection();
                            ox.sideOpponentCardsBlueRed.RemoveAt(nx);
                            if (!ox.xRayVision)
                            {
                                ny = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go11.transform.position, ox.go11.transform.rotation);
                                ny.transform.parent = ox.go11.transform;
                            }
                            return Yield(21, new UnityEngine.WaitForSeconds(ox.balancedTime));
                        }
                        // The non-balanced path assigns sideOpponentDeckArcadeAll to
                        // sideOpponentDeck rather than building a new list. ResetSideDeck then
                        // prepares it, and the dealing is handed to the DealOpponentSideCard
                        // coroutine. This generator ends straight away and does not wait for that
                        // deal.
                        ox.sideOpponentDeck = ox.sideOpponentDeckArcadeAll;
                        ox.ResetSideDeck();
                        ox.StartCoroutine_Auto(ox.DealOpponentSideCard());
                        UnityEngine.MonoBehaviour.print("dealing opponent side cards");
                        YieldDefault(1);
                        return false;
                    }
                    case 2:
                    {
                        // Each later state repeats the same draw pattern used in state 0: pick,
                        // instantiate, position, detect, remove and optionally cover. Only the
                        // source list and target position change between states.
                        mh = UnityEngine.Random.Range(0, ox.sideOpponentCardsYellow.Count);
                        // Slot fields go11 to go22 are reused across match sizes. go12 is the
                        // second card in every balanced mode, so each field holds the card for
                        // that deal position in the current match only.
                        ox.go12 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsYellow[mh]) as UnityEngine.GameObject;
                        ox.go12.transform.position = ox.position32.transform.position;
                        ox.go5 = ox.go12;
                        ox.CardDetection();
                        ox.sideOpponentCardsYellow.RemoveAt(mh);
                        if (!ox.xRayVision)
                        {
                            mi = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go12.transform.position, ox.go12.transform.rotation);
                            mi.transform.parent = ox.go12.transform;
                        }
                        return Yield(3, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 3:
                    {
                        mj = UnityEngine.Random.Range(0, ox.sideOpponentCardsBlueRed.Count);
                        ox.go13 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsBlueRed[mj]) as UnityEngine.GameObject;
                        ox.go13.transform.position = ox.position33.transform.position;
                        ox.go5 = ox.go13;
                        ox.CardDetection();
                        ox.sideOpponentCardsBlueRed.RemoveAt(mj);
                        if (!ox.xRayVision)
                        {
                            mk = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go13.transform.position, ox.go13.transform.rotation);
                            mk.transform.parent = ox.go13.transform;
                        }
                        return Yield(4, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 4:
                    {
                        ml = UnityEngine.Random.Range(0, ox.sideOpponentCardsPlusMinus.Count);
                        ox.go14 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsPlusMinus[ml]) as UnityEngine.GameObject;
                        ox.go14.transform.position = ox.position34.transform.position;
                        ox.go5 = ox.go14;
                        ox.CardDetection();
                        ox.sideOpponentCardsPlusMinus.RemoveAt(ml);
                        if (!ox.xRayVision)
                        {
                            mm = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go14.transform.position, ox.go14.transform.rotation);
                            mm.transform.parent = ox.go14.transform;
                        }
                        // This is the end of the 3-card chain. The balanced deck is loaded only
                        // after all opponent side cards are placed. The game then starts, and
                        // DestroyCards runs as its own coroutine alongside it. Starting the game
                        // earlier would let play begin with a partly dealt side.
                        ox.LoadBalancedDeck();
                        ox.StartGame();
                        ox.StartCoroutine_Auto(ox.DestroyCards());
                        YieldDefault(1);
                        return false;
                    }
                    case 5:
                    {
                        // The 5-card chain draws its second blue/red card here. The first blue/red
                        // draw in state 0 already removed one entry, so this pool must hold at
                        // least three for the whole chain.
                        mp = UnityEngine.Random.Range(0, ox.sideOpponentCardsBlueRed.Count);
                        ox.go12 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsBlueRed[mp]) as UnityEngine.GameObject;
                        ox.go12.transform.position = ox.position52.transform.position;
                        ox.go5 = ox.go12;
                        ox.CardDetection();
                        ox.sideOpponentCardsBlueRed.RemoveAt(mp);
                        if (!ox.xRayVision)
                        {
                            mq = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go12.transform.position, ox.go12.transform.rotation);
                            mq.transform.parent = ox.go12.transform;
                        }
                        return Yield(6, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 6:
                    {
                        mr = UnityEngine.Random.Range(0, ox.sideOpponentCardsBlueRed.Count);
                        ox.go13 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsBlueRed[mr]) as UnityEngine.GameObject;
                        ox.go13.transform.position = ox.position53.transform.position;
                        ox.go5 = ox.go13;
                        ox.CardDetection();
                        ox.sideOpponentCardsBlueRed.RemoveAt(mr);
                        if (!ox.xRayVision)
                        {
                            ms = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go13.transform.position, ox.go13.transform.rotation);
                            ms.transform.parent = ox.go13.transform;
                        }
                        return Yield(7, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 7:
                    {
                        // Two plus/minus cards are drawn in a row, so this pool must hold at least
                        // two at this point in the 5-card match.
                        mt = UnityEngine.Random.Range(0, ox.sideOpponentCardsPlusMinus.Count);
                        ox.go14 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsPlusMinus[mt]) as UnityEngine.GameObject;
                        ox.go14.transform.position = ox.position54.transform.position;
                        ox.go5 = ox.go14;
                        ox.CardDetection();
                        ox.sideOpponentCardsPlusMinus.RemoveAt(mt);
                        if (!ox.xRayVision)
                        {
                            mu = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go14.transform.position, ox.go14.transform.rotation);
                            mu.transform.parent = ox.go14.transform;
                        }
                        return Yield(8, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 8:
                    {
                        mv = UnityEngine.Random.Range(0, ox.sideOpponentCardsPlusMinus.Count);
                        ox.go15 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsPlusMinus[mv]) as UnityEngine.GameObject;
                        ox.go15.transform.position = ox.position55.transform.position;
                        ox.go5 = ox.go15;
                        ox.CardDetection();
                        ox.sideOpponentCardsPlusMinus.RemoveAt(mv);
                        if (!ox.xRayVision)
                        {
                            mw = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go15.transform.position, ox.go15.transform.rotation);
                            mw.transform.parent = ox.go15.transform;
                        }
                        return Yield(9, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 9:
                    {
                        // In the 5-card match the tie-breaker comes after the plus/minus cards,
                        // while in the 3-card match it is dealt first. The order of card types
                        // differs by match size.
                        mx = UnityEngine.Random.Range(0, ox.sideOpponentCardsTieBreaker.Count);
                        ox.go16 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsTieBreaker[mx]) as UnityEngine.GameObject;
                        ox.go16.transform.position = ox.position56.transform.position;
                        ox.go5 = ox.go16;
                        ox.CardDetection();
                        ox.sideOpponentCardsTieBreaker.RemoveAt(mx);
                        if (!ox.xRayVision)
                        {
                            my = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go16.transform.position, ox.go16.transform.rotation);
                            my.transform.parent = ox.go16.transform;
                        }
                        return Yield(10, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 10:
                    {
                        mz = UnityEngine.Random.Range(0, ox.sideOpponentCardsYellow.Count);
                        ox.go17 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsYellow[mz]) as UnityEngine.GameObject;
                        ox.go17.transform.position = ox.position57.transform.position;
                        ox.go5 = ox.go17;
                        ox.CardDetection();
                        ox.sideOpponentCardsYellow.RemoveAt(mz);
                        if (!ox.xRayVision)
                        {
                            na = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go17.transform.position, ox.go17.transform.rotation);
                            na.transform.parent = ox.go17.transform;
                        }
                        return Yield(11, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 11:
                    {
                        nb = UnityEngine.Random.Range(0, ox.sideOpponentCardsYellow.Count);
                        ox.go18 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsYellow[nb]) as UnityEngine.GameObject;
                        ox.go18.transform.position = ox.position58.transform.position;
                        ox.go5 = ox.go18;
                        ox.CardDetection();
                        ox.sideOpponentCardsYellow.RemoveAt(nb);
                        if (!ox.xRayVision)
                        {
                            nc = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go18.transform.position, ox.go18.transform.rotation);
                            nc.transform.parent = ox.go18.transform;
                        }
                        // This is the end of the 5-card chain. It uses the same finish order as
                        // the other chains: load the balanced deck, start the game, then destroy
                        // cards.
                        ox.LoadBalancedDeck();
                        ox.StartGame();
                        ox.StartCoroutine_Auto(ox.DestroyCards());
                        YieldDefault(1);
                        return false;
                    }
                    case 12:
                    {
                        // The 7-card chain draws three more blue/red cards in states 12 to 14.
                        // Together with state 0 this needs at least four blue/red entries after
                        // LoadDecks.
                        nf = UnityEngine.Random.Range(0, ox.sideOpponentCardsBlueRed.Count);
                        ox.go12 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsBlueRed[nf]) as UnityEngine.GameObject;
                        ox.go12.transform.position = ox.position72.transform.position;
                        ox.go5 = ox.go12;
                        ox.CardDetection();
                        ox.sideOpponentCardsBlueRed.RemoveAt(nf);
                        if (!ox.xRayVision)
                        {
                            ng = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go12.transform.position, ox.go12.transform.rotation);
                            ng.transform.parent = ox.go12.transform;
                        }
                        return Yield(13, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 13:
                    {
                        nh = UnityEngine.Random.Range(0, ox.sideOpponentCardsBlueRed.Count);
                        ox.go13 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsBlueRed[nh]) as UnityEngine.GameObject;
                        ox.go13.transform.position = ox.position73.transform.position;
                        ox.go5 = ox.go13;
                        ox.CardDetection();
                        ox.sideOpponentCardsBlueRed.RemoveAt(nh);
                        if (!ox.xRayVision)
                        {
                            ni = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go13.transform.position, ox.go13.transform.rotation);
                            ni.transform.parent = ox.go13.transform;
                        }
                        return Yield(14, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 14:
                    {
                        nj = UnityEngine.Random.Range(0, ox.sideOpponentCardsBlueRed.Count);
                        ox.go14 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsBlueRed[nj]) as UnityEngine.GameObject;
                        ox.go14.transform.position = ox.position74.transform.position;
                        ox.go5 = ox.go14;
                        ox.CardDetection();
                        ox.sideOpponentCardsBlueRed.RemoveAt(nj);
                        if (!ox.xRayVision)
                        {
                            nk = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go14.transform.position, ox.go14.transform.rotation);
                            nk.transform.parent = ox.go14.transform;
                        }
                        return Yield(15, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 15:
                    {
                        // Two plus/minus draws follow in states 15 and 16.
                        nl = UnityEngine.Random.Range(0, ox.sideOpponentCardsPlusMinus.Count);
                        ox.go15 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsPlusMinus[nl]) as UnityEngine.GameObject;
                        ox.go15.transform.position = ox.position75.transform.position;
                        ox.go5 = ox.go15;
                        ox.CardDetection();
                        ox.sideOpponentCardsPlusMinus.RemoveAt(nl);
                        if (!ox.xRayVision)
                        {
                            nm = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go15.transform.position, ox.go15.transform.rotation);
                            nm.transform.parent = ox.go15.transform;
                        }
                        return Yield(16, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 16:
                    {
                        nn = UnityEngine.Random.Range(0, ox.sideOpponentCardsPlusMinus.Count);
                        ox.go16 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsPlusMinus[nn]) as UnityEngine.GameObject;
                        ox.go16.transform.position = ox.position76.transform.position;
                        ox.go5 = ox.go16;
                        ox.CardDetection();
                        ox.sideOpponentCardsPlusMinus.RemoveAt(nn);
                        if (!ox.xRayVision)
                        {
                            no = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go16.transform.position, ox.go16.transform.rotation);
                            no.transform.parent = ox.go16.transform;
                        }
                        return Yield(17, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 17:
                    {
                        // A single tie-breaker is drawn here, at position 77.
                        np = UnityEngine.Random.Range(0, ox.sideOpponentCardsTieBreaker.Count);
                        ox.go17 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsTieBreaker[np]) as UnityEngine.GameObject;
                        ox.go17.transform.position = ox.position77.transform.position;
                        ox.go5 = ox.go17;
                        ox.CardDetection();
                        ox.sideOpponentCardsTieBreaker.RemoveAt(np);
                        if (!ox.xRayVision)
                        {
                            nq = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go17.transform.position, ox.go17.transform.rotation);
                            nq.transform.parent = ox.go17.transform;
                        }
                        return Yield(18, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 18:
                    {
                        // Three yellow cards in states 18 to 20 close the 7-card chain.
                        nr = UnityEngine.Random.Range(0, ox.sideOpponentCardsYellow.Count);
                        ox.go18 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsYellow[nr]) as UnityEngine.GameObject;
                        ox.go18.transform.position = ox.position78.transform.position;
                        ox.go5 = ox.go18;
                        ox.CardDetection();
                        ox.sideOpponentCardsYellow.RemoveAt(nr);
                        if (!ox.xRayVision)
                        {
                            ns = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go18.transform.position, ox.go18.transform.rotation);
                            ns.transform.parent = ox.go18.transform;
                        }
                        return Yield(19, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 19:
                    {
                        nt = UnityEngine.Random.Range(0, ox.sideOpponentCardsYellow.Count);
                        ox.go19 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsYellow[nt]) as UnityEngine.GameObject;
                        ox.go19.transform.position = ox.position79.transform.position;
                        ox.go5 = ox.go19;
                        ox.CardDetection();
                        ox.sideOpponentCardsYellow.RemoveAt(nt);
                        if (!ox.xRayVision)
                        {
                            nu = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go19.transform.position, ox.go19.transform.rotation);
                            nu.transform.parent = ox.go19.transform;
                        }
                        return Yield(20, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 20:
                    {
                        nv = UnityEngine.Random.Range(0, ox.sideOpponentCardsYellow.Count);
                        ox.go20 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsYellow[nv]) as UnityEngine.GameObject;
                        ox.go20.transform.position = ox.position80.transform.position;
                        ox.go5 = ox.go20;
                        ox.CardDetection();
                        ox.sideOpponentCardsYellow.RemoveAt(nv);
                        if (!ox.xRayVision)
                        {
                            nw = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go20.transform.position, ox.go20.transform.rotation);
                            nw.transform.parent = ox.go20.transform;
                        }
                        // This is the end of the 7-card chain. It loads the balanced deck and
                        // starts the game in the same order as the other chains.
                        ox.LoadBalancedDeck();
                        ox.StartGame();
                        ox.StartCoroutine_Auto(ox.DestroyCards());
                        YieldDefault(1);
                        return false;
                    }
                    case 21:
                    {
                        // The 9-card chain draws blue/red in states 21 to 23. With state 0 that
                        // makes four blue/red draws in total.
                        nz = UnityEngine.Random.Range(0, ox.sideOpponentCardsBlueRed.Count);
                        ox.go12 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsBlueRed[nz]) as UnityEngine.GameObject;
                        ox.go12.transform.position = ox.position92.transform.position;
                        ox.go5 = ox.go12;
                        ox.CardDetection();
                        ox.sideOpponentCardsBlueRed.RemoveAt(nz);
                        if (!ox.xRayVision)
                        {
                            oa = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go12.transform.position, ox.go12.transform.rotation);
                            oa.transform.parent = ox.go12.transform;
                        }
                        return Yield(22, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 22:
                    {
                        ob = UnityEngine.Random.Range(0, ox.sideOpponentCardsBlueRed.Count);
                        ox.go13 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsBlueRed[ob]) as UnityEngine.GameObject;
                        ox.go13.transform.position = ox.position93.transform.position;
                        ox.go5 = ox.go13;
                        ox.CardDetection();
                        ox.sideOpponentCardsBlueRed.RemoveAt(ob);
                        if (!ox.xRayVision)
                        {
                            oc = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go13.transform.position, ox.go13.transform.rotation);
                            oc.transform.parent = ox.go13.transform;
                        }
                        return Yield(23, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 23:
                    {
                        od = UnityEngine.Random.Range(0, ox.sideOpponentCardsBlueRed.Count);
                        ox.go14 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsBlueRed[od]) as UnityEngine.GameObject;
                        ox.go14.transform.position = ox.position94.transform.position;
                        ox.go5 = ox.go14;
                        ox.CardDetection();
                        ox.sideOpponentCardsBlueRed.RemoveAt(od);
                        if (!ox.xRayVision)
                        {
                            oe = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go14.transform.position, ox.go14.transform.rotation);
                            oe.transform.parent = ox.go14.transform;
                        }
                        return Yield(24, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 24:
                    {
                        // Three plus/minus draws run in states 24 to 26, so that pool must hold at
                        // least three entries.
                        of = UnityEngine.Random.Range(0, ox.sideOpponentCardsPlusMinus.Count);
                        ox.go15 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsPlusMinus[of]) as UnityEngine.GameObject;
                        ox.go15.transform.position = ox.position95.transform.position;
                        ox.go5 = ox.go15;
                        ox.CardDetection();
                        ox.sideOpponentCardsPlusMinus.RemoveAt(of);
                        if (!ox.xRayVision)
                        {
                            og = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go15.transform.position, ox.go15.transform.rotation);
                            og.transform.parent = ox.go15.transform;
                        }
                        return Yield(25, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 25:
                    {
                        oh = UnityEngine.Random.Range(0, ox.sideOpponentCardsPlusMinus.Count);
                        ox.go16 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsPlusMinus[oh]) as UnityEngine.GameObject;
                        ox.go16.transform.position = ox.position96.transform.position;
                        ox.go5 = ox.go16;
                        ox.CardDetection();
                        ox.sideOpponentCardsPlusMinus.RemoveAt(oh);
                        if (!ox.xRayVision)
                        {
                            oi = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go16.transform.position, ox.go16.transform.rotation);
                            oi.transform.parent = ox.go16.transform;
                        }
                        return Yield(26, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 26:
                    {
                        oj = UnityEngine.Random.Range(0, ox.sideOpponentCardsPlusMinus.Count);
                        ox.go17 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsPlusMinus[oj]) as UnityEngine.GameObject;
                        ox.go17.transform.position = ox.position97.transform.position;
                        ox.go5 = ox.go17;
                        ox.CardDetection();
                        ox.sideOpponentCardsPlusMinus.RemoveAt(oj);
                        if (!ox.xRayVision)
                        {
                            ok = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go17.transform.position, ox.go17.transform.rotation);
                            ok.transform.parent = ox.go17.transform;
                        }
                        return Yield(27, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 27:
                    {
                        // Two tie-breakers are drawn in states 27 and 28.
                        ol = UnityEngine.Random.Range(0, ox.sideOpponentCardsTieBreaker.Count);
                        ox.go18 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsTieBreaker[ol]) as UnityEngine.GameObject;
                        ox.go18.transform.position = ox.position98.transform.position;
                        ox.go5 = ox.go18;
                        ox.CardDetection();
                        ox.sideOpponentCardsTieBreaker.RemoveAt(ol);
                        if (!ox.xRayVision)
                        {
                            om = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go18.transform.position, ox.go18.transform.rotation);
                            om.transform.parent = ox.go18.transform;
                        }
                        return Yield(28, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 28:
                    {
                        oo = UnityEngine.Random.Range(0, ox.sideOpponentCardsTieBreaker.Count);
                        ox.go19 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsTieBreaker[oo]) as UnityEngine.GameObject;
                        ox.go19.transform.position = ox.position99.transform.position;
                        ox.go5 = ox.go19;
                        ox.CardDetection();
                        ox.sideOpponentCardsTieBreaker.RemoveAt(oo);
                        if (!ox.xRayVision)
                        {
                            op = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go19.transform.position, ox.go19.transform.rotation);
                            op.transform.parent = ox.go19.transform;
                        }
                        return Yield(29, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 29:
                    {
                        // The final three yellow draws run in states 29 to 31, at positions 100 to
                        // 102.
                        oq = UnityEngine.Random.Range(0, ox.sideOpponentCardsYellow.Count);
                        ox.go20 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsYellow[oq]) as UnityEngine.GameObject;
                        ox.go20.transform.position = ox.position100.transform.position;
                        ox.go5 = ox.go20;
                        ox.CardDetection();
                        ox.sideOpponentCardsYellow.RemoveAt(oq);
                        if (!ox.xRayVision)
                        {
                            os = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go20.transform.position, ox.go20.transform.rotation);
                            os.transform.parent = ox.go20.transform;
                        }
                        return Yield(30, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 30:
                    {
                        ot = UnityEngine.Random.Range(0, ox.sideOpponentCardsYellow.Count);
                        ox.go21 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsYellow[ot]) as UnityEngine.GameObject;
                        ox.go21.transform.position = ox.position101.transform.position;
                        ox.go5 = ox.go21;
                        ox.CardDetection();
                        ox.sideOpponentCardsYellow.RemoveAt(ot);
                        if (!ox.xRayVision)
                        {
                            ou = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go21.transform.position, ox.go21.transform.rotation);
                            ou.transform.parent = ox.go21.transform;
                        }
                        return Yield(31, new UnityEngine.WaitForSeconds(ox.balancedTime));
                    }
                    case 31:
                    {
                        ov = UnityEngine.Random.Range(0, ox.sideOpponentCardsYellow.Count);
                        ox.go22 = UnityEngine.Object.Instantiate((UnityEngine.Object)ox.sideOpponentCardsYellow[ov]) as UnityEngine.GameObject;
                        ox.go22.transform.position = ox.position102.transform.position;
                        ox.go5 = ox.go22;
                        ox.CardDetection();
                        ox.sideOpponentCardsYellow.RemoveAt(ov);
                        if (!ox.xRayVision)
                        {
                            ow = (UnityEngine.GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)ox.backCard, ox.go22.transform.position, ox.go22.transform.rotation);
                            ow.transform.parent = ox.go22.transform;
                        }
                        // This is the end of the 9-card chain. It uses the same finish order as
                        // the other chains.
                        ox.LoadBalancedDeck();
                        ox.StartGame();
                        ox.StartCoroutine_Auto(ox.DestroyCards());
                        YieldDefault(1);
                        return false;
                    }
                }
                // This is reached for any state not listed, including resumption after a terminal
                // state. The enumerator reports that it is finished.
                return false;
            }
        }
    }
}
