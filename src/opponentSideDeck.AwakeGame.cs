/*
 * Deals the opponent's side cards at the start of an arcade match, one by one with a delay, and
 * then hands off to the regular side-deck deal. The AwakeGame coroutine checks four balanced-match
 * flags on `script` in a fixed order and takes the first one that is set. Each balanced branch
 * draws a set number of cards from four category lists: 4, 8, 10 or 12 cards for the 3, 5, 7 and 9
 * variants. Each card is instantiated at a scene marker, announced through the shared `go5` field
 * and CardDetection, and removed from its list. When every card is dealt, LoadBalancedDeck,
 * StartGame and DestroyCards run in that order. If no balanced flag is set, the full arcade deck
 * is used and dealing starts right away.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public partial class opponentSideDeck : MonoBehaviour
{
	/// <summary>
	/// A Unity coroutine, so it must be started with StartCoroutine and not called directly. It
	/// runs across frames, pausing `balancedTime` seconds between consecutive cards. When
	/// `arcadeMode` is false, the body is skipped and the iterator ends on its first MoveNext
	/// without yielding anything.
	/// </summary>
	public IEnumerator AwakeGame()
	{
		{
			// Only arcade mode deals cards here. Outside arcade mode, neither the balanced deal
			// nor StartGame is triggered from this method.
			if (arcadeMode)
			{
				// The balanced flags are tested in the order 3, 5, 7, 9, each in the else of the
				// one before. If `script` has several set, the lowest one wins. For example, with
				// both match5Balanced and match9Balanced true, the 8-card branch runs.
				if (script.match3Balanced)
				{
					// Exactly one of the four opponent flags is left true, mirroring the branch
					// taken. They are assigned before LoadDecks and everything after it, so any of
					// those calls that reads them sees the current mode and not one left over from
					// a previous match.
					match3OpBalanced = true;
					match5OpBalanced = false;
					match7OpBalanced = false;
					match9OpBalanced = false;
					// LoadDecks runs before the first draw below, which reads the Count of the
					// category lists. The draws depend on those lists already being filled when
					// they start.
					LoadDecks();
					// Random.Range with int arguments excludes the upper bound, so the index falls
					// in 0..Count-1. With 5 tie-breaker entries, for example, it is one of 0-4. If
					// the list is empty, Range(0, 0) returns 0 and the indexing on the next line
					// throws. That stops the coroutine with no further cards dealt.
					int sideCard31 = UnityEngine.Random.Range(0, sideOpponentCardsTieBreaker.Count);
					// A new copy of the chosen list entry is created. The entry itself stays a
					// template until it is removed from the list two steps later.
					go11 = UnityEngine.Object.Instantiate(sideOpponentCardsTieBreaker[sideCard31]) as GameObject;
					// Only the position is copied from the slot marker. Rotation comes from the
					// template, and the back card below reuses it.
					go11.transform.position = position31.transform.position;
					// `go5` is pointed at the card just before CardDetection in every step. The
					// same field is reused for each card, so after the deal it refers to the last
					// one placed (`go14` here).
					go5 = go11;
					CardDetection();
					// Removing the drawn entry means later draws from the same list in this deal
					// can't pick it again. It also shrinks Count, so a list must hold at least as
					// many entries as the branch draws from it.
					sideOpponentCardsTieBreaker.RemoveAt(sideCard31);
					// Unless `xRayVision` is on, a card back is laid over each dealt card. So the
					// flag decides whether the opponent's side cards are shown face up.
					if (!xRayVision)
					{
						// The back is created at the card's own position and rotation so that it
						// covers it exactly.
						GameObject card31 = (GameObject)UnityEngine.Object.Instantiate(backCard, go11.transform.position, go11.transform.rotation);
						// Parenting ties the back to the card, so it moves with it and is
						// destroyed along with it.
						card31.transform.parent = go11.transform;
					}
					// The wait sits between cards and not after the last one. The 3-card variant
					// therefore takes three waits for four cards, and in general a branch with n
					// cards pauses n-1 times.
					yield return new UnityEngine.WaitForSeconds(balancedTime);
					int sideCard32 = UnityEngine.Random.Range(0, sideOpponentCardsYellow.Count);
					go12 = UnityEngine.Object.Instantiate(sideOpponentCardsYellow[sideCard32]) as GameObject;
					go12.transform.position = position32.transform.position;
					go5 = go12;
					CardDetection();
					sideOpponentCardsYellow.RemoveAt(sideCard32);
					if (!xRayVision)
					{
						GameObject card32 = (GameObject)UnityEngine.Object.Instantiate(backCard, go12.transform.position, go12.transform.rotation);
						card32.transform.parent = go12.transform;
					}
					yield return new UnityEngine.WaitForSeconds(balancedTime);
					int sideCard33 = UnityEngine.Random.Range(0, sideOpponentCardsBlueRed.Count);
					go13 = UnityEngine.Object.Instantiate(sideOpponentCardsBlueRed[sideCard33]) as GameObject;
					go13.transform.position = position33.transform.position;
					go5 = go13;
					CardDetection();
					sideOpponentCardsBlueRed.RemoveAt(sideCard33);
					if (!xRayVision)
					{
						GameObject card33 = (GameObject)UnityEngine.Object.Instantiate(backCard, go13.transform.position, go13.transform.rotation);
						card33.transform.parent = go13.transform;
					}
					yield return new UnityEngine.WaitForSeconds(balancedTime);
					int sideCard34 = UnityEngine.Random.Range(0, sideOpponentCardsPlusMinus.Count);
					go14 = UnityEngine.Object.Instantiate(sideOpponentCardsPlusMinus[sideCard34]) as GameObject;
					go14.transform.position = position34.transform.position;
					go5 = go14;
					CardDetection();
					sideOpponentCardsPlusMinus.RemoveAt(sideCard34);
					if (!xRayVision)
					{
						GameObject card34 = (GameObject)UnityEngine.Object.Instantiate(backCard, go14.transform.position, go14.transform.rotation);
						card34.transform.parent = go14.transform;
					}
					// This is called only after all four cards are placed, so it runs once the
					// category lists have had this branch's draws removed.
					LoadBalancedDeck();
					// StartGame resets the side deck and starts the regular deal coroutine. The
					// rest of the regular flow follows from here.
					StartGame();
					// DestroyCards is started after StartGame, as a separate coroutine. The two
					// run side by side, and this method does not wait for either of them.
					StartCoroutine_Auto(DestroyCards());
				}
				else
				{
					// This is the 5-match variant. It deals 8 cards to slots position51-58: 3
					// blue/red, 2 plus/minus, 1 tie-breaker and 2 yellow, in that order.
					if (script.match5Balanced)
					{
						match3OpBalanced = false;
						match5OpBalanced = true;
						match7OpBalanced = false;
						match9OpBalanced = false;
						LoadDecks();
						// Consecutive draws from the same list shrink its Count each time. Here
						// the blue/red list needs at least 3 entries for its three draws.
						int sideCard51 = UnityEngine.Random.Range(0, sideOpponentCardsBlueRed.Count);
						go11 = UnityEngine.Object.Instantiate(sideOpponentCardsBlueRed[sideCard51]) as GameObject;
						go11.transform.position = position51.transform.position;
						go5 = go11;
						CardDetection();
						sideOpponentCardsBlueRed.RemoveAt(sideCard51);
						if (!xRayVision)
						{
							GameObject card51 = (GameObject)UnityEngine.Object.Instantiate(backCard, go11.transform.position, go11.transform.rotation);
							card51.transform.parent = go11.transform;
						}
						yield return new UnityEngine.WaitForSeconds(balancedTime);
						int sideCard52 = UnityEngine.Random.Range(0, sideOpponentCardsBlueRed.Count);
						go12 = UnityEngine.Object.Instantiate(sideOpponentCardsBlueRed[sideCard52]) as GameObject;
						go12.transform.position = position52.transform.position;
						go5 = go12;
						CardDetection();
						sideOpponentCardsBlueRed.RemoveAt(sideCard52);
						if (!xRayVision)
						{
							GameObject card52 = (GameObject)UnityEngine.Object.Instantiate(backCard, go12.transform.position, go12.transform.rotation);
							card52.transform.parent = go12.transform;
						}
						yield return new UnityEngine.WaitForSeconds(balancedTime);
						int sideCard53 = UnityEngine.Random.Range(0, sideOpponentCardsBlueRed.Count);
						go13 = UnityEngine.Object.Instantiate(sideOpponentCardsBlueRed[sideCard53]) as GameObject;
						go13.transform.position = position53.transform.position;
						go5 = go13;
						CardDetection();
						sideOpponentCardsBlueRed.RemoveAt(sideCard53);
						if (!xRayVision)
						{
							GameObject card53 = (GameObject)UnityEngine.Object.Instantiate(backCard, go13.transform.position, go13.transform.rotation);
							card53.transform.parent = go13.transform;
						}
						yield return new UnityEngine.WaitForSeconds(balancedTime);
						// The plus/minus pair in this branch needs at least 2 entries in that
						// list. Each draw reads the already-reduced Count.
						int sideCard54 = UnityEngine.Random.Range(0, sideOpponentCardsPlusMinus.Count);
						go14 = UnityEngine.Object.Instantiate(sideOpponentCardsPlusMinus[sideCard54]) as GameObject;
						go14.transform.position = position54.transform.position;
						go5 = go14;
						CardDetection();
						sideOpponentCardsPlusMinus.RemoveAt(sideCard54);
						if (!xRayVision)
						{
							GameObject card54 = (GameObject)UnityEngine.Object.Instantiate(backCard, go14.transform.position, go14.transform.rotation);
							card54.transform.parent = go14.transform;
						}
						yield return new UnityEngine.WaitForSeconds(balancedTime);
						int sideCard55 = UnityEngine.Random.Range(0, sideOpponentCardsPlusMinus.Count);
						go15 = UnityEngine.Object.Instantiate(sideOpponentCardsPlusMinus[sideCard55]) as GameObject;
						go15.transform.position = position55.transform.position;
						go5 = go15;
						CardDetection();
						sideOpponentCardsPlusMinus.RemoveAt(sideCard55);
						if (!xRayVision)
						{
							GameObject card55 = (GameObject)UnityEngine.Object.Instantiate(backCard, go15.transform.position, go15.transform.rotation);
							card55.transform.parent = go15.transform;
						}
						yield return new UnityEngine.WaitForSeconds(balancedTime);
						// One tie-breaker card sits between the plus/minus and yellow groups. The
						// dealing order below therefore decides which scene slot each category
						// ends up in.
						int sideCard56 = UnityEngine.Random.Range(0, sideOpponentCardsTieBreaker.Count);
						go16 = UnityEngine.Object.Instantiate(sideOpponentCardsTieBreaker[sideCard56]) as GameObject;
						go16.transform.position = position56.transform.position;
						go5 = go16;
						CardDetection();
						sideOpponentCardsTieBreaker.RemoveAt(sideCard56);
						if (!xRayVision)
						{
							GameObject card56 = (GameObject)UnityEngine.Object.Instantiate(backCard, go16.transform.position, go16.transform.rotation);
							card56.transform.parent = go16.transform;
						}
						yield return new UnityEngine.WaitForSeconds(balancedTime);
						int sideCard57 = UnityEngine.Random.Range(0, sideOpponentCardsYellow.Count);
						go17 = UnityEngine.Object.Instantiate(sideOpponentCardsYellow[sideCard57]) as GameObject;
						go17.transform.position = position57.transform.position;
						go5 = go17;
						CardDetection();
						sideOpponentCardsYellow.RemoveAt(sideCard57);
						if (!xRayVision)
						{
							GameObject card57 = (GameObject)UnityEngine.Object.Instantiate(backCard, go17.transform.position, go17.transform.rotation);
							card57.transform.parent = go17.transform;
						}
						yield return new UnityEngine.WaitForSeconds(balancedTime);
						int sideCard58 = UnityEngine.Random.Range(0, sideOpponentCardsYellow.Count);
						// `go18` is the last card of this branch. No wait follows it, so the
						// hand-off below comes right after it is placed.
						go18 = UnityEngine.Object.Instantiate(sideOpponentCardsYellow[sideCard58]) as GameObject;
						go18.transform.position = position58.transform.position;
						go5 = go18;
						CardDetection();
						sideOpponentCardsYellow.RemoveAt(sideCard58);
						if (!xRayVision)
						{
							GameObject card58 = (GameObject)UnityEngine.Object.Instantiate(backCard, go18.transform.position, go18.transform.rotation);
							card58.transform.parent = go18.transform;
						}
						// The hand-off is the same as in the 3-match branch: it runs only after
						// every card here is placed.
						LoadBalancedDeck();
						StartGame();
						StartCoroutine_Auto(DestroyCards());
					}
					else
					{
						// This is the 7-match variant. It deals 10 cards to slots position71-80: 4
						// blue/red, 2 plus/minus, 1 tie-breaker and 3 yellow. Blue/red therefore
						// needs at least 4 entries and yellow at least 3.
						if (script.match7Balanced)
						{
							match3OpBalanced = false;
							match5OpBalanced = false;
							match7OpBalanced = true;
							match9OpBalanced = false;
							LoadDecks();
							// The first four slots (position71-74) all draw from blue/red, each
							// from a list one entry shorter than the last. If the list starts with
							// 6 entries, for example, the four ranges are 0-5, 0-4, 0-3 and 0-2.
							int sideCard71 = UnityEngine.Random.Range(0, sideOpponentCardsBlueRed.Count);
							go11 = UnityEngine.Object.Instantiate(sideOpponentCardsBlueRed[sideCard71]) as GameObject;
							go11.transform.position = position71.transform.position;
							go5 = go11;
							CardDetection();
							sideOpponentCardsBlueRed.RemoveAt(sideCard71);
							if (!xRayVision)
							{
								GameObject card71 = (GameObject)UnityEngine.Object.Instantiate(backCard, go11.transform.position, go11.transform.rotation);
								card71.transform.parent = go11.transform;
							}
							yield return new UnityEngine.WaitForSeconds(balancedTime);
							int sideCard72 = UnityEngine.Random.Range(0, sideOpponentCardsBlueRed.Count);
							go12 = UnityEngine.Object.Instantiate(sideOpponentCardsBlueRed[sideCard72]) as GameObject;
							go12.transform.position = position72.transform.position;
							go5 = go12;
							CardDetection();
							sideOpponentCardsBlueRed.RemoveAt(sideCard72);
							if (!xRayVision)
							{
								GameObject card72 = (GameObject)UnityEngine.Object.Instantiate(backCard, go12.transform.position, go12.transform.rotation);
								card72.transform.parent = go12.transform;
							}
							yield return new UnityEngine.WaitForSeconds(balancedTime);
							int sideCard73 = UnityEngine.Random.Range(0, sideOpponentCardsBlueRed.Count);
							go13 = UnityEngine.Object.Instantiate(sideOpponentCardsBlueRed[sideCard73]) as GameObject;
							go13.transform.position = position73.transform.position;
							go5 = go13;
							CardDetection();
							sideOpponentCardsBlueRed.RemoveAt(sideCard73);
							if (!xRayVision)
							{
								GameObject card73 = (GameObject)UnityEngine.Object.Instantiate(backCard, go13.transform.position, go13.transform.rotation);
								card73.transform.parent = go13.transform;
							}
							yield return new UnityEngine.WaitForSeconds(balancedTime);
							int sideCard74 = UnityEngine.Random.Range(0, sideOpponentCardsBlueRed.Count);
							go14 = UnityEngine.Object.Instantiate(sideOpponentCardsBlueRed[sideCard74]) as GameObject;
							go14.transform.position = position74.transform.position;
							go5 = go14;
							CardDetection();
							sideOpponentCardsBlueRed.RemoveAt(sideCard74);
							if (!xRayVision)
							{
								GameObject card74 = (GameObject)UnityEngine.Object.Instantiate(backCard, go14.transform.position, go14.transform.rotation);
								card74.transform.parent = go14.transform;
							}
							yield return new UnityEngine.WaitForSeconds(balancedTime);
							// The plus/minus group is the two cards `go15` and `go16`. `go15` and
							// `go16` are the same fields the 5-match branch used for plus/minus
							// and tie-breaker, now holding different categories.
							int sideCard75 = UnityEngine.Random.Range(0, sideOpponentCardsPlusMinus.Count);
							go15 = UnityEngine.Object.Instantiate(sideOpponentCardsPlusMinus[sideCard75]) as GameObject;
							go15.transform.position = position75.transform.position;
							go5 = go15;
							CardDetection();
							sideOpponentCardsPlusMinus.RemoveAt(sideCard75);
							if (!xRayVision)
							{
								GameObject card75 = (GameObject)UnityEngine.Object.Instantiate(backCard, go15.transform.position, go15.transform.rotation);
								card75.transform.parent = go15.transform;
							}
							yield return new UnityEngine.WaitForSeconds(balancedTime);
							int sideCard76 = UnityEngine.Random.Range(0, sideOpponentCardsPlusMinus.Count);
							go16 = UnityEngine.Object.Instantiate(sideOpponentCardsPlusMinus[sideCard76]) as GameObject;
							go16.transform.position = position76.transform.position;
							go5 = go16;
							CardDetection();
							sideOpponentCardsPlusMinus.RemoveAt(sideCard76);
							if (!xRayVision)
							{
								GameObject card76 = (GameObject)UnityEngine.Object.Instantiate(backCard, go16.transform.position, go16.transform.rotation);
								card76.transform.parent = go16.transform;
							}
							yield return new UnityEngine.WaitForSeconds(balancedTime);
							int sideCard77 = UnityEngine.Random.Range(0, sideOpponentCardsTieBreaker.Count);
							go17 = UnityEngine.Object.Instantiate(sideOpponentCardsTieBreaker[sideCard77]) as GameObject;
							go17.transform.position = position77.transform.position;
							go5 = go17;
							CardDetection();
							sideOpponentCardsTieBreaker.RemoveAt(sideCard77);
							if (!xRayVision)
							{
								GameObject card77 = (GameObject)UnityEngine.Object.Instantiate(backCard, go17.transform.position, go17.transform.rotation);
								card77.transform.parent = go17.transform;
							}
							yield return new UnityEngine.WaitForSeconds(balancedTime);
							// Three yellow draws follow (`go18`-`go20`). This is the first branch
							// that fills `go19` and `go20`, so in shorter variants those fields
							// keep whatever they held before.
							int sideCard78 = UnityEngine.Random.Range(0, sideOpponentCardsYellow.Count);
							go18 = UnityEngine.Object.Instantiate(sideOpponentCardsYellow[sideCard78]) as GameObject;
							go18.transform.position = position78.transform.position;
							go5 = go18;
							CardDetection();
							sideOpponentCardsYellow.RemoveAt(sideCard78);
							if (!xRayVision)
							{
								GameObject card78 = (GameObject)UnityEngine.Object.Instantiate(backCard, go18.transform.position, go18.transform.rotation);
								card78.transform.parent = go18.transform;
							}
							yield return new UnityEngine.WaitForSeconds(balancedTime);
							int sideCard79 = UnityEngine.Random.Range(0, sideOpponentCardsYellow.Count);
							go19 = UnityEngine.Object.Instantiate(sideOpponentCardsYellow[sideCard79]) as GameObject;
							go19.transform.position = position79.transform.position;
							go5 = go19;
							CardDetection();
							sideOpponentCardsYellow.RemoveAt(sideCard79);
							if (!xRayVision)
							{
								GameObject card79 = (GameObject)UnityEngine.Object.Instantiate(backCard, go19.transform.position, go19.transform.rotation);
								card79.transform.parent = go19.transform;
							}
							yield return new UnityEngine.WaitForSeconds(balancedTime);
							int sideCard80 = UnityEngine.Random.Range(0, sideOpponentCardsYellow.Count);
							go20 = UnityEngine.Object.Instantiate(sideOpponentCardsYellow[sideCard80]) as GameObject;
							go20.transform.position = position80.transform.position;
							go5 = go20;
							CardDetection();
							sideOpponentCardsYellow.RemoveAt(sideCard80);
							if (!xRayVision)
							{
								GameObject card80 = (GameObject)UnityEngine.Object.Instantiate(backCard, go20.transform.position, go20.transform.rotation);
								card80.transform.parent = go20.transform;
							}
							// This is the same hand-off sequence as the other branches, reached
							// after the tenth card.
							LoadBalancedDeck();
							StartGame();
							StartCoroutine_Auto(DestroyCards());
						}
						else
						{
							// This is the 9-match variant and the largest deal. It places 12 cards
							// in slots position91-102: 4 blue/red, 3 plus/minus, 2 tie-breaker and
							// 3 yellow. It is the only branch that uses `go21` and `go22`.
							if (script.match9Balanced)
							{
								match3OpBalanced = false;
								match5OpBalanced = false;
								match7OpBalanced = false;
								match9OpBalanced = true;
								LoadDecks();
								// Blue/red needs at least 4 entries for the draws into
								// `go11`-`go14`, as in the 7-match branch.
								int sideCard91 = UnityEngine.Random.Range(0, sideOpponentCardsBlueRed.Count);
								go11 = UnityEngine.Object.Instantiate(sideOpponentCardsBlueRed[sideCard91]) as GameObject;
								go11.transform.position = position91.transform.position;
								go5 = go11;
								CardDetection();
								sideOpponentCardsBlueRed.RemoveAt(sideCard91);
								if (!xRayVision)
								{
									GameObject card91 = (GameObject)UnityEngine.Object.Instantiate(backCard, go11.transform.position, go11.transform.rotation);
									card91.transform.parent = go11.transform;
								}
								yield return new UnityEngine.WaitForSeconds(balancedTime);
								int sideCard92 = UnityEngine.Random.Range(0, sideOpponentCardsBlueRed.Count);
								go12 = UnityEngine.Object.Instantiate(sideOpponentCardsBlueRed[sideCard92]) as GameObject;
								go12.transform.position = position92.transform.position;
								go5 = go12;
								CardDetection();
								sideOpponentCardsBlueRed.RemoveAt(sideCard92);
								if (!xRayVision)
								{
									GameObject card92 = (GameObject)UnityEngine.Object.Instantiate(backCard, go12.transform.position, go12.transform.rotation);
									card92.transform.parent = go12.transform;
								}
								yield return new UnityEngine.WaitForSeconds(balancedTime);
								int sideCard93 = UnityEngine.Random.Range(0, sideOpponentCardsBlueRed.Count);
								go13 = UnityEngine.Object.Instantiate(sideOpponentCardsBlueRed[sideCard93]) as GameObject;
								go13.transform.position = position93.transform.position;
								go5 = go13;
								CardDetection();
								sideOpponentCardsBlueRed.RemoveAt(sideCard93);
								if (!xRayVision)
								{
									GameObject card93 = (GameObject)UnityEngine.Object.Instantiate(backCard, go13.transform.position, go13.transform.rotation);
									card93.transform.parent = go13.transform;
								}
								yield return new UnityEngine.WaitForSeconds(balancedTime);
								int sideCard94 = UnityEngine.Random.Range(0, sideOpponentCardsBlueRed.Count);
								go14 = UnityEngine.Object.Instantiate(sideOpponentCardsBlueRed[sideCard94]) as GameObject;
								go14.transform.position = position94.transform.position;
								go5 = go14;
								CardDetection();
								sideOpponentCardsBlueRed.RemoveAt(sideCard94);
								if (!xRayVision)
								{
									GameObject card94 = (GameObject)UnityEngine.Object.Instantiate(backCard, go14.transform.position, go14.transform.rotation);
									card94.transform.parent = go14.transform;
								}
								yield return new UnityEngine.WaitForSeconds(balancedTime);
								// Three plus/minus draws (`go15`-`go17`) mean that list needs at
								// least 3 entries in this variant.
								int sideCard95 = UnityEngine.Random.Range(0, sideOpponentCardsPlusMinus.Count);
								go15 = UnityEngine.Object.Instantiate(sideOpponentCardsPlusMinus[sideCard95]) as GameObject;
								go15.transform.position = position95.transform.position;
								go5 = go15;
								CardDetection();
								sideOpponentCardsPlusMinus.RemoveAt(sideCard95);
								if (!xRayVision)
								{
									GameObject card95 = (GameObject)UnityEngine.Object.Instantiate(backCard, go15.transform.position, go15.transform.rotation);
									card95.transform.parent = go15.transform;
								}
								yield return new UnityEngine.WaitForSeconds(balancedTime);
								int sideCard96 = UnityEngine.Random.Range(0, sideOpponentCardsPlusMinus.Count);
								go16 = UnityEngine.Object.Instantiate(sideOpponentCardsPlusMinus[sideCard96]) as GameObject;
								go16.transform.position = position96.transform.position;
								go5 = go16;
								CardDetection();
								sideOpponentCardsPlusMinus.RemoveAt(sideCard96);
								if (!xRayVision)
								{
									GameObject card96 = (GameObject)UnityEngine.Object.Instantiate(backCard, go16.transform.position, go16.transform.rotation);
									card96.transform.parent = go16.transform;
								}
								yield return new UnityEngine.WaitForSeconds(balancedTime);
								int sideCard97 = UnityEngine.Random.Range(0, sideOpponentCardsPlusMinus.Count);
								go17 = UnityEngine.Object.Instantiate(sideOpponentCardsPlusMinus[sideCard97]) as GameObject;
								go17.transform.position = position97.transform.position;
								go5 = go17;
								CardDetection();
								sideOpponentCardsPlusMinus.RemoveAt(sideCard97);
								if (!xRayVision)
								{
									GameObject card97 = (GameObject)UnityEngine.Object.Instantiate(backCard, go17.transform.position, go17.transform.rotation);
									card97.transform.parent = go17.transform;
								}
								yield return new UnityEngine.WaitForSeconds(balancedTime);
								// Only this branch draws the tie-breaker list twice, so it needs
								// at least 2 entries here.
								int sideCard98 = UnityEngine.Random.Range(0, sideOpponentCardsTieBreaker.Count);
								go18 = UnityEngine.Object.Instantiate(sideOpponentCardsTieBreaker[sideCard98]) as GameObject;
								go18.transform.position = position98.transform.position;
								go5 = go18;
								CardDetection();
								sideOpponentCardsTieBreaker.RemoveAt(sideCard98);
								if (!xRayVision)
								{
									GameObject card98 = (GameObject)UnityEngine.Object.Instantiate(backCard, go18.transform.position, go18.transform.rotation);
									card98.transform.parent = go18.transform;
								}
								yield return new UnityEngine.WaitForSeconds(balancedTime);
								int sideCard99 = UnityEngine.Random.Range(0, sideOpponentCardsTieBreaker.Count);
								go19 = UnityEngine.Object.Instantiate(sideOpponentCardsTieBreaker[sideCard99]) as GameObject;
								go19.transform.position = position99.transform.position;
								go5 = go19;
								CardDetection();
								sideOpponentCardsTieBreaker.RemoveAt(sideCard99);
								if (!xRayVision)
								{
									GameObject card99 = (GameObject)UnityEngine.Object.Instantiate(backCard, go19.transform.position, go19.transform.rotation);
									card99.transform.parent = go19.transform;
								}
								yield return new UnityEngine.WaitForSeconds(balancedTime);
								// The closing yellow run fills `go20`-`go22`. Each card is again
								// shown to CardDetection through `go5` before the next draw.
								int sideCard100 = UnityEngine.Random.Range(0, sideOpponentCardsYellow.Count);
								go20 = UnityEngine.Object.Instantiate(sideOpponentCardsYellow[sideCard100]) as GameObject;
								go20.transform.position = position100.transform.position;
								go5 = go20;
								CardDetection();
								sideOpponentCardsYellow.RemoveAt(sideCard100);
								if (!xRayVision)
								{
									GameObject card100 = (GameObject)UnityEngine.Object.Instantiate(backCard, go20.transform.position, go20.transform.rotation);
									card100.transform.parent = go20.transform;
								}
								yield return new UnityEngine.WaitForSeconds(balancedTime);
								int sideCard101 = UnityEngine.Random.Range(0, sideOpponentCardsYellow.Count);
								go21 = UnityEngine.Object.Instantiate(sideOpponentCardsYellow[sideCard101]) as GameObject;
								go21.transform.position = position101.transform.position;
								go5 = go21;
								CardDetection();
								sideOpponentCardsYellow.RemoveAt(sideCard101);
								if (!xRayVision)
								{
									GameObject card101 = (GameObject)UnityEngine.Object.Instantiate(backCard, go21.transform.position, go21.transform.rotation);
									card101.transform.parent = go21.transform;
								}
								yield return new UnityEngine.WaitForSeconds(balancedTime);
								int sideCard102 = UnityEngine.Random.Range(0, sideOpponentCardsYellow.Count);
								go22 = UnityEngine.Object.Instantiate(sideOpponentCardsYellow[sideCard102]) as GameObject;
								go22.transform.position = position102.transform.position;
								go5 = go22;
								CardDetection();
								sideOpponentCardsYellow.RemoveAt(sideCard102);
								if (!xRayVision)
								{
									GameObject card102 = (GameObject)UnityEngine.Object.Instantiate(backCard, go22.transform.position, go22.transform.rotation);
									card102.transform.parent = go22.transform;
								}
								// After the twelfth card, the hand-off matches the other branches.
								LoadBalancedDeck();
								StartGame();
								StartCoroutine_Auto(DestroyCards());
							}
							else
							{
								// With no balanced flag set, no cards are dealt one by one here.
								// The side deck is set to the full arcade deck and the regular
								// deal starts at once, without waits. No match*OpBalanced flag is
								// written on this path, and LoadBalancedDeck and DestroyCards are
								// not called.
								sideOpponentDeck = sideOpponentDeckArcadeAll;
								// The reset comes after the assignment, so it works on the arcade
								// deck just assigned.
								ResetSideDeck();
								// This repeats StartGame's last two steps without its "starting
								// game" print, so the deal coroutine is started the same way on
								// both paths. StartCoroutine_Auto is the older Unity name for
								// StartCoroutine.
								StartCoroutine_Auto(DealOpponentSideCard());
								print("dealing opponent side cards");
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Starts the regular opponent side-card deal. The arcade balanced branches call it after
	/// placing their cards, and it may also be called from elsewhere in the class.
	/// </summary>
	public void StartGame()
	{
		print("starting game");
		// The side deck is reset before the deal coroutine starts, so DealOpponentSideCard begins
		// from the reset state.
		ResetSideDeck();
		// The deal runs as its own coroutine. StartGame returns right after starting it and does
		// not wait for the deal to finish.
		StartCoroutine_Auto(DealOpponentSideCard());
		print("dealing opponent side cards");
	}
}
