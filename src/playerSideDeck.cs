/*
 * Deals the player's four side cards into the slot parents pPos1–pPos4 and, in the balanced match
 * modes, first builds the deck those cards come from. AwakeGame picks the card source by checking
 * the game manager's match flags and then the scene. A balanced mode draws a fixed mix of cards
 * from four category pools and shows each one at a board position; CardDetection then turns each
 * drawn card's card_Value flags into prefabs in sideCardsBalanced. Otherwise an imported player
 * deck or the arcade list is used. ResetSideDeck appends sideDeck to the sideCards pool, the deal
 * coroutines remove each card they place and name it sideCard1–sideCard4, and the refill
 * coroutines find empty slots by those names.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class playerSideDeck : MonoBehaviour {

	/// <summary>
	/// Source list that ResetSideDeck copies into sideCards. AwakeGame points it at the imported
	/// deck or the arcade list, or, through LoadBalancedDeck, at the sideCardsBalanced list object
	/// itself.
	/// </summary>
	public System.Collections.Generic.List<GameObject> sideDeck;
	/// <summary>
	/// Working pool the deal coroutines draw from. Each dealt card is removed by index, so it is
	/// not dealt again until the pool is refilled. ResetSideDeck appends rather than replaces, so
	/// leftover cards stay in the pool.
	/// </summary>
	public System.Collections.Generic.List<GameObject> sideCards = new System.Collections.Generic.List<GameObject>();
	
	/// <summary>
	/// Inspector-set cards that LoadBalancedDeck appends after the cards CardDetection has already
	/// added.
	/// </summary>
	public System.Collections.Generic.List<GameObject> sideDeckBalanced;
	/// <summary>
	/// Filled during a balanced AwakeGame: CardDetection adds one prefab for each true flag on each
	/// drawn card, and then LoadBalancedDeck appends sideDeckBalanced.
	/// </summary>
	public System.Collections.Generic.List<GameObject> sideCardsBalanced = new System.Collections.Generic.List<GameObject>();
	
	public System.Collections.Generic.List<GameObject> sideDeckTieBreaker;
	public System.Collections.Generic.List<GameObject> sideCardsTieBreaker = new System.Collections.Generic.List<GameObject>();
	public System.Collections.Generic.List<GameObject> sideDeckYellow;
	public System.Collections.Generic.List<GameObject> sideCardsYellow = new System.Collections.Generic.List<GameObject>();
	public System.Collections.Generic.List<GameObject> sideDeckBlueRed;
	public System.Collections.Generic.List<GameObject> sideCardsBlueRed = new System.Collections.Generic.List<GameObject>();
	public System.Collections.Generic.List<GameObject> sideDeckPlusMinus;
	public System.Collections.Generic.List<GameObject> sideCardsPlusMinus = new System.Collections.Generic.List<GameObject>();
	/// <summary>
	/// Becomes sideDeck when no balanced flag is set and no import-data object is found in the
	/// scene.
	/// </summary>
	public System.Collections.Generic.List<GameObject> sideDeckArcadeAll;
	public System.Collections.Generic.List<GameObject> sideCardsArcadeAll = new System.Collections.Generic.List<GameObject>();

	/// <summary>
	/// Parents under which NGUITools.AddChild places the dealt cards for slots 1 to 4.
	/// </summary>
	public GameObject pPos1, pPos2, pPos3, pPos4;

	/// <summary>
	/// Lookups of the dealt slot cards by name. A null value means that slot counts as empty and
	/// may be refilled.
	/// </summary>
	public GameObject sideCardFinder1, sideCardFinder2, sideCardFinder3, sideCardFinder4;

	/// <summary>
	/// Delay in seconds before each card a deal coroutine places.
	/// </summary>
	public float waitTime = 0.1f;

	/// <summary>
	/// balancedTime is the pause between balanced draws in AwakeGame; destroyBalancedTime is the
	/// pause after each card DestroyCards flags.
	/// </summary>
	public float balancedTime = 0.1f, destroyBalancedTime = 0.1f;

	/// <summary>
	/// Card budget for DealTwoMoreCards, lowered by one for each card it deals; DealTwoMoreCards
	/// sets it back to twoCardsRepeatValue each time it starts.
	/// </summary>
	public int twoCards = 3;
	public int twoCardsRepeatValue = 3;

	/// <summary>
	/// go5 is the only card CardDetection reads, and AwakeGame points it at each new draw before
	/// calling it. go11–go22 hold the balanced draws in order, and DestroyCards later flags them.
	/// </summary>
	public GameObject go5, go11, go12, go13, go14, go15, go16, go17, go18, go19, go20, go21, go22;
	
	/// <summary>
	/// Board positions for balanced draws: the 3x set serves match 3 (4 cards), the 5x set match 5
	/// (8), the 7x set match 7 (10) and the 9x set match 9 (12).
	/// </summary>
	public GameObject position31, position32, position33, position34;

	public GameObject position51, position52, position53, position54, position55, position56, position57, position58;
	
	public GameObject position71, position72, position73, position74, position75, position76, position77, position78, position79, position80;
	
	public GameObject position91, position92, position93, position94, position95, position96, position97, position98, position99, position100, position101, position102;

	/// <summary>
	/// Prefabs that CardDetection adds to sideCardsBalanced, one for each matching card_Value flag.
	/// </summary>
	public GameObject value1plus, value2plus, value3plus, value4plus, value5plus, value6plus, value7plus, value1minus, value2minus, value3minus, value4minus, value5minus, value6minus, value7minus, plusMinus1, plusMinus2, plusMinus3, plusMinus4, plusMinus5, plusMinus6, plusMinus7;
	
	public GameObject specialPlus15, specialPlus26, specialMinus15, specialMinus26, specialDouble, specialSubtract, specialTiePlusMinus1, specialTiePlusMinus2, specialTiePlusMinus3, specialTiePlusMinus4, specialTiePlusMinus5, specialTiePlusMinus6, specialTiePlusMinus7, specialTie;
	
	/// <summary>
	/// Copied once from the game manager in Start. When false, each balanced draw gets a backCard
	/// child.
	/// </summary>
	public bool xRayVision;
	public GameObject backCard;
	
	public GameObject gameManager;
	public deal_CardsV2 script;
	
	public bool arcadeMode;
	
	/// <summary>
	/// Records which balanced mode AwakeGame ran; each balanced branch sets exactly one of these to
	/// true.
	/// </summary>
	public bool match3Balanced;
	public bool match5Balanced;
	public bool match7Balanced;
	public bool match9Balanced;
	
	
	/// <summary>
	/// Set in AwakeGame when an import-data object exists; the playerDeckz list of its playerDeck
	/// component becomes sideDeck.
	/// </summary>
	public GameObject playerImportData;
	public playerDeck playerDeckScript;

/// <summary>
/// Caches the game manager's deal_CardsV2 component, which AwakeGame reads for the match flags, so
/// AwakeGame must not run before this. GameObject.Find returns only active objects, so a slot field
/// stays null until an active sideCardN exists.
/// </summary>
public virtual void Start()
{
	gameManager = GameObject.Find("gameManager");
	script = gameManager.GetComponent<deal_CardsV2>();
	xRayVision = script.xRayVisionMaster;

	sideCardFinder1 = GameObject.Find ("sideCard1");
	sideCardFinder2 = GameObject.Find ("sideCard2");
	sideCardFinder3 = GameObject.Find ("sideCard3");
	sideCardFinder4 = GameObject.Find ("sideCard4");
}

/// <summary>
/// Refreshes the four slot lookups without dealing, for callers that need the current slot state.
/// </summary>
public virtual void checkAgain()
{
	sideCardFinder1 = GameObject.Find ("sideCard1");
	sideCardFinder2 = GameObject.Find ("sideCard2");
	sideCardFinder3 = GameObject.Find ("sideCard3");
	sideCardFinder4 = GameObject.Find ("sideCard4");
}

public virtual void ArcadeMode()
{
}

/// <summary>
/// Fills the four category pools from their inspector lists. AddRange appends, so a second call
/// before the pools are drained leaves two copies of each card. Each balanced branch calls it once,
/// before its first draw.
/// </summary>
public virtual void LoadDecks()
{
	sideCardsTieBreaker.AddRange(sideDeckTieBreaker);
	sideCardsYellow.AddRange(sideDeckYellow);
	sideCardsBlueRed.AddRange(sideDeckBlueRed);
	sideCardsPlusMinus.AddRange(sideDeckPlusMinus);
}

/// <summary>
/// After this call, sideDeck and sideCardsBalanced are the same list object. ResetSideDeck
/// therefore copies every card CardDetection added plus sideDeckBalanced, and later changes made
/// through either name show through the other.
/// </summary>
public virtual void LoadBalancedDeck()
{
	print ("loading balanced deck");
	sideCardsBalanced.AddRange(sideDeckBalanced);
	sideDeck = sideCardsBalanced;
}

/// <summary>
/// The branches are tested in order and the first true one runs. A balanced branch draws board
/// cards one at a time with balancedTime pauses, builds the balanced deck from them, deals four
/// side cards through StartGame and starts DestroyCards. The other branches only choose sideDeck
/// and then deal.
/// </summary>
public virtual IEnumerator AwakeGame ()
{
		if(script.match3Balanced == true)
		{
			match3Balanced = true;
			match5Balanced = false;
			match7Balanced = false;
			match9Balanced = false;
			LoadDecks();
			
			// The int overload of Random.Range excludes the maximum, so the index falls in
			// 0..Count-1. An empty pool yields 0 and the indexing below throws, so each pool must
			// hold at least as many cards as the branch draws from it.
			var sideCard31 = Random.Range(0, sideCardsTieBreaker.Count);
			go11 = Instantiate(sideCardsTieBreaker[sideCard31]) as GameObject;
			go11.transform.position = position31.transform.position;
			// go5 must point at the new card before CardDetection runs, because CardDetection
			// reads only go5.
			go5 = go11;
			CardDetection();
			// Removes the entry at the index just drawn, so later draws from this pool in the same
			// setup can't repeat it.
			sideCardsTieBreaker.RemoveAt(sideCard31);
			// The backCard copy takes the card's position and rotation and, once parented, moves
			// with the card.
			if (!xRayVision)
			{
				var card31 = Instantiate(backCard, go11.transform.position, go11.transform.rotation) as GameObject;
				card31.transform.parent = go11.transform;
			}
			// Pauses between draws so the cards appear one after another; the last draw of each
			// branch has no pause after it.
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard32 = Random.Range(0, sideCardsYellow.Count);
			go12 = Instantiate(sideCardsYellow[sideCard32]) as GameObject;
			go12.transform.position = position32.transform.position;
			go5 = go12;
			CardDetection();
			sideCardsYellow.RemoveAt(sideCard32);
			if (!xRayVision)
			{
				var card32 = Instantiate(backCard, go12.transform.position, go12.transform.rotation) as GameObject;
				card32.transform.parent = go12.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard33 = Random.Range(0, sideCardsBlueRed.Count);
			go13 = Instantiate(sideCardsBlueRed[sideCard33]) as GameObject;
			go13.transform.position = position33.transform.position;
			go5 = go13;
			CardDetection();
			sideCardsBlueRed.RemoveAt(sideCard33);
			if (!xRayVision)
			{
				var card33 = Instantiate(backCard, go13.transform.position, go13.transform.rotation) as GameObject;
				card33.transform.parent = go13.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard34 = Random.Range(0, sideCardsPlusMinus.Count);
			go14 = Instantiate(sideCardsPlusMinus[sideCard34]) as GameObject;
			go14.transform.position = position34.transform.position;
			go5 = go14;
			CardDetection();
			sideCardsPlusMinus.RemoveAt(sideCard34);
			if (!xRayVision)
			{
				var card34 = Instantiate(backCard, go14.transform.position, go14.transform.rotation) as GameObject;
				card34.transform.parent = go14.transform;
			}
			// LoadBalancedDeck must run before StartGame, because StartGame's ResetSideDeck copies
			// whatever sideDeck holds at that moment.
			LoadBalancedDeck();
			StartGame();
			// DestroyCards runs as its own coroutine, so AwakeGame ends here while the board cards
			// are flagged one by one.
			StartCoroutine(DestroyCards());

		}
		
		else if(script.match5Balanced == true)
		{
			// Match 5 draws 8 cards: 3 BlueRed, 2 PlusMinus, 1 TieBreaker and 2 Yellow, into
			// go11–go18.
			match3Balanced = false;
			match5Balanced = true;
			match7Balanced = false;
			match9Balanced = false;
			LoadDecks();
			
			// Repeated draws from one pool shrink its range: with 5 BlueRed cards, the first pick
			// is in 0..4, the second in 0..3 and the third in 0..2.
			var sideCard51 = Random.Range(0, sideCardsBlueRed.Count);
			go11 = Instantiate(sideCardsBlueRed[sideCard51]) as GameObject;
			go11.transform.position = position51.transform.position;
			go5 = go11;
			CardDetection();
			sideCardsBlueRed.RemoveAt(sideCard51);
			if (!xRayVision)
			{
				var card51 = Instantiate(backCard, go11.transform.position, go11.transform.rotation) as GameObject;
				card51.transform.parent = go11.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard52 = Random.Range(0, sideCardsBlueRed.Count);
			go12 = Instantiate(sideCardsBlueRed[sideCard52]) as GameObject;
			go12.transform.position = position52.transform.position;
			go5 = go12;
			CardDetection();
			sideCardsBlueRed.RemoveAt(sideCard52);
			if (!xRayVision)
			{
				var card52 = Instantiate(backCard, go12.transform.position, go12.transform.rotation) as GameObject;
				card52.transform.parent = go12.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard53 = Random.Range(0, sideCardsBlueRed.Count);
			go13 = Instantiate(sideCardsBlueRed[sideCard53]) as GameObject;
			go13.transform.position = position53.transform.position;
			go5 = go13;
			CardDetection();
			sideCardsBlueRed.RemoveAt(sideCard53);
			if (!xRayVision)
			{
				var card53 = Instantiate(backCard, go13.transform.position, go13.transform.rotation) as GameObject;
				card53.transform.parent = go13.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard54 = Random.Range(0, sideCardsPlusMinus.Count);
			go14 = Instantiate(sideCardsPlusMinus[sideCard54]) as GameObject;
			go14.transform.position = position54.transform.position;
			go5 = go14;
			CardDetection();
			sideCardsPlusMinus.RemoveAt(sideCard54);
			if (!xRayVision)
			{
				var card54 = Instantiate(backCard, go14.transform.position, go14.transform.rotation) as GameObject;
				card54.transform.parent = go14.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard55 = Random.Range(0, sideCardsPlusMinus.Count);
			go15 = Instantiate(sideCardsPlusMinus[sideCard55]) as GameObject;
			go15.transform.position = position55.transform.position;
			go5 = go15;
			CardDetection();
			sideCardsPlusMinus.RemoveAt(sideCard55);
			if (!xRayVision)
			{
				var card55 = Instantiate(backCard, go15.transform.position, go15.transform.rotation) as GameObject;
				card55.transform.parent = go15.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard56 = Random.Range(0, sideCardsTieBreaker.Count);
			go16 = Instantiate(sideCardsTieBreaker[sideCard56]) as GameObject;
			go16.transform.position = position56.transform.position;
			go5 = go16;
			CardDetection();
			sideCardsTieBreaker.RemoveAt(sideCard56);
			if (!xRayVision)
			{
				var card56 = Instantiate(backCard, go16.transform.position, go16.transform.rotation) as GameObject;
				card56.transform.parent = go16.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard57 = Random.Range(0, sideCardsYellow.Count);
			go17 = Instantiate(sideCardsYellow[sideCard57]) as GameObject;
			go17.transform.position = position57.transform.position;
			go5 = go17;
			CardDetection();
			sideCardsYellow.RemoveAt(sideCard57);
			if (!xRayVision)
			{
				var card57 = Instantiate(backCard, go17.transform.position, go17.transform.rotation) as GameObject;
				card57.transform.parent = go17.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard58 = Random.Range(0, sideCardsYellow.Count);
			go18 = Instantiate(sideCardsYellow[sideCard58]) as GameObject;
			go18.transform.position = position58.transform.position;
			go5 = go18;
			CardDetection();
			sideCardsYellow.RemoveAt(sideCard58);
			if (!xRayVision)
			{
				var card58 = Instantiate(backCard, go18.transform.position, go18.transform.rotation) as GameObject;
				card58.transform.parent = go18.transform;
			}
			LoadBalancedDeck();
			StartGame();
			StartCoroutine(DestroyCards());
		}
		
		else if(script.match7Balanced == true)
		{
			// Match 7 draws 10 cards: 4 BlueRed, 2 PlusMinus, 1 TieBreaker and 3 Yellow, into
			// go11–go20.
			match3Balanced = false;
			match5Balanced = false;
			match7Balanced = true;
			match9Balanced = false;
			LoadDecks();
			
			var sideCard71 = Random.Range(0, sideCardsBlueRed.Count);
			go11 = Instantiate(sideCardsBlueRed[sideCard71]) as GameObject;
			go11.transform.position = position71.transform.position;
			go5 = go11;
			CardDetection();
			sideCardsBlueRed.RemoveAt(sideCard71);
			if (!xRayVision)
			{
				var card71 = Instantiate(backCard, go11.transform.position, go11.transform.rotation) as GameObject;
				card71.transform.parent = go11.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard72 = Random.Range(0, sideCardsBlueRed.Count);
			go12 = Instantiate(sideCardsBlueRed[sideCard72]) as GameObject;
			go12.transform.position = position72.transform.position;
			go5 = go12;
			CardDetection();
			sideCardsBlueRed.RemoveAt(sideCard72);
			if (!xRayVision)
			{
				var card72 = Instantiate(backCard, go12.transform.position, go12.transform.rotation) as GameObject;
				card72.transform.parent = go12.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard73 = Random.Range(0, sideCardsBlueRed.Count);
			go13 = Instantiate(sideCardsBlueRed[sideCard73]) as GameObject;
			go13.transform.position = position73.transform.position;
			go5 = go13;
			CardDetection();
			sideCardsBlueRed.RemoveAt(sideCard73);
			if (!xRayVision)
			{
				var card73 = Instantiate(backCard, go13.transform.position, go13.transform.rotation) as GameObject;
				card73.transform.parent = go13.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard74 = Random.Range(0, sideCardsBlueRed.Count);
			go14 = Instantiate(sideCardsBlueRed[sideCard74]) as GameObject;
			go14.transform.position = position74.transform.position;
			go5 = go14;
			CardDetection();
			sideCardsBlueRed.RemoveAt(sideCard74);
			if (!xRayVision)
			{
				var card74 = Instantiate(backCard, go14.transform.position, go14.transform.rotation) as GameObject;
				card74.transform.parent = go14.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard75 = Random.Range(0, sideCardsPlusMinus.Count);
			go15 = Instantiate(sideCardsPlusMinus[sideCard75]) as GameObject;
			go15.transform.position = position75.transform.position;
			go5 = go15;
			CardDetection();
			sideCardsPlusMinus.RemoveAt(sideCard75);
			if (!xRayVision)
			{
				var card75 = Instantiate(backCard, go15.transform.position, go15.transform.rotation) as GameObject;
				card75.transform.parent = go15.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard76 = Random.Range(0, sideCardsPlusMinus.Count);
			go16 = Instantiate(sideCardsPlusMinus[sideCard76]) as GameObject;
			go16.transform.position = position76.transform.position;
			go5 = go16;
			CardDetection();
			sideCardsPlusMinus.RemoveAt(sideCard76);
			if (!xRayVision)
			{
				var card76 = Instantiate(backCard, go16.transform.position, go16.transform.rotation) as GameObject;
				card76.transform.parent = go16.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard77 = Random.Range(0, sideCardsTieBreaker.Count);
			go17 = Instantiate(sideCardsTieBreaker[sideCard77]) as GameObject;
			go17.transform.position = position77.transform.position;
			go5 = go17;
			CardDetection();
			sideCardsTieBreaker.RemoveAt(sideCard77);
			if (!xRayVision)
			{
				var card77 = Instantiate(backCard, go17.transform.position, go17.transform.rotation) as GameObject;
				card77.transform.parent = go17.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard78 = Random.Range(0, sideCardsYellow.Count);
			go18 = Instantiate(sideCardsYellow[sideCard78]) as GameObject;
			go18.transform.position = position78.transform.position;
			go5 = go18;
			CardDetection();
			sideCardsYellow.RemoveAt(sideCard78);
			if (!xRayVision)
			{
				var card78 = Instantiate(backCard, go18.transform.position, go18.transform.rotation) as GameObject;
				card78.transform.parent = go18.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard79 = Random.Range(0, sideCardsYellow.Count);
			go19 = Instantiate(sideCardsYellow[sideCard79]) as GameObject;
			go19.transform.position = position79.transform.position;
			go5 = go19;
			CardDetection();
			sideCardsYellow.RemoveAt(sideCard79);
			if (!xRayVision)
			{
				var card79 = Instantiate(backCard, go19.transform.position, go19.transform.rotation) as GameObject;
				card79.transform.parent = go19.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard80 = Random.Range(0, sideCardsYellow.Count);
			go20 = Instantiate(sideCardsYellow[sideCard80]) as GameObject;
			go20.transform.position = position80.transform.position;
			go5 = go20;
			CardDetection();
			sideCardsYellow.RemoveAt(sideCard80);
			if (!xRayVision)
			{
				var card80 = Instantiate(backCard, go20.transform.position, go20.transform.rotation) as GameObject;
				card80.transform.parent = go20.transform;
			}
			LoadBalancedDeck();
			StartGame();
			StartCoroutine(DestroyCards());
		}
		
		else if(script.match9Balanced == true)
		{
			// Match 9 draws 12 cards: 4 BlueRed, 3 PlusMinus, 2 TieBreaker and 3 Yellow. It is the
			// only mode that fills go21 and go22.
			match3Balanced = false;
			match5Balanced = false;
			match7Balanced = false;
			match9Balanced = true;
			LoadDecks();
			
			var sideCard91 = Random.Range(0, sideCardsBlueRed.Count);
			go11 = Instantiate(sideCardsBlueRed[sideCard91]) as GameObject;
			go11.transform.position = position91.transform.position;
			go5 = go11;
			CardDetection();
			sideCardsBlueRed.RemoveAt(sideCard91);
			if (!xRayVision)
			{
				var card91 = Instantiate(backCard, go11.transform.position, go11.transform.rotation) as GameObject;
				card91.transform.parent = go11.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard92 = Random.Range(0, sideCardsBlueRed.Count);
			go12 = Instantiate(sideCardsBlueRed[sideCard92]) as GameObject;
			go12.transform.position = position92.transform.position;
			go5 = go12;
			CardDetection();
			sideCardsBlueRed.RemoveAt(sideCard92);
			if (!xRayVision)
			{
				var card92 = Instantiate(backCard, go12.transform.position, go12.transform.rotation) as GameObject;
				card92.transform.parent = go12.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard93 = Random.Range(0, sideCardsBlueRed.Count);
			go13 = Instantiate(sideCardsBlueRed[sideCard93]) as GameObject;
			go13.transform.position = position93.transform.position;
			go5 = go13;
			CardDetection();
			sideCardsBlueRed.RemoveAt(sideCard93);
			if (!xRayVision)
			{
				var card93 = Instantiate(backCard, go13.transform.position, go13.transform.rotation) as GameObject;
				card93.transform.parent = go13.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard94 = Random.Range(0, sideCardsBlueRed.Count);
			go14 = Instantiate(sideCardsBlueRed[sideCard94]) as GameObject;
			go14.transform.position = position94.transform.position;
			go5 = go14;
			CardDetection();
			sideCardsBlueRed.RemoveAt(sideCard94);
			if (!xRayVision)
			{
				var card94 = Instantiate(backCard, go14.transform.position, go14.transform.rotation) as GameObject;
				card94.transform.parent = go14.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard95 = Random.Range(0, sideCardsPlusMinus.Count);
			go15 = Instantiate(sideCardsPlusMinus[sideCard95]) as GameObject;
			go15.transform.position = position95.transform.position;
			go5 = go15;
			CardDetection();
			sideCardsPlusMinus.RemoveAt(sideCard95);
			if (!xRayVision)
			{
				var card95 = Instantiate(backCard, go15.transform.position, go15.transform.rotation) as GameObject;
				card95.transform.parent = go15.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard96 = Random.Range(0, sideCardsPlusMinus.Count);
			go16 = Instantiate(sideCardsPlusMinus[sideCard96]) as GameObject;
			go16.transform.position = position96.transform.position;
			go5 = go16;
			CardDetection();
			sideCardsPlusMinus.RemoveAt(sideCard96);
			if (!xRayVision)
			{
				var card96 = Instantiate(backCard, go16.transform.position, go16.transform.rotation) as GameObject;
				card96.transform.parent = go16.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard97 = Random.Range(0, sideCardsPlusMinus.Count);
			go17 = Instantiate(sideCardsPlusMinus[sideCard97]) as GameObject;
			go17.transform.position = position97.transform.position;
			go5 = go17;
			CardDetection();
			sideCardsPlusMinus.RemoveAt(sideCard97);
			if (!xRayVision)
			{
				var card97 = Instantiate(backCard, go17.transform.position, go17.transform.rotation) as GameObject;
				card97.transform.parent = go17.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard98 = Random.Range(0, sideCardsTieBreaker.Count);
			go18 = Instantiate(sideCardsTieBreaker[sideCard98]) as GameObject;
			go18.transform.position = position98.transform.position;
			go5 = go18;
			CardDetection();
			sideCardsTieBreaker.RemoveAt(sideCard98);
			if (!xRayVision)
			{
				var card98 = Instantiate(backCard, go18.transform.position, go18.transform.rotation) as GameObject;
				card98.transform.parent = go18.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard99 = Random.Range(0, sideCardsTieBreaker.Count);
			go19 = Instantiate(sideCardsTieBreaker[sideCard99]) as GameObject;
			go19.transform.position = position99.transform.position;
			go5 = go19;
			CardDetection();
			sideCardsTieBreaker.RemoveAt(sideCard99);
			if (!xRayVision)
			{
				var card99 = Instantiate(backCard, go19.transform.position, go19.transform.rotation) as GameObject;
				card99.transform.parent = go19.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard100 = Random.Range(0, sideCardsYellow.Count);
			go20 = Instantiate(sideCardsYellow[sideCard100]) as GameObject;
			go20.transform.position = position100.transform.position;
			go5 = go20;
			CardDetection();
			sideCardsYellow.RemoveAt(sideCard100);
			if (!xRayVision)
			{
				var card100 = Instantiate(backCard, go20.transform.position, go20.transform.rotation) as GameObject;
				card100.transform.parent = go20.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard101 = Random.Range(0, sideCardsYellow.Count);
			go21 = Instantiate(sideCardsYellow[sideCard101]) as GameObject;
			go21.transform.position = position101.transform.position;
			go5 = go21;
			CardDetection();
			sideCardsYellow.RemoveAt(sideCard101);
			if (!xRayVision)
			{
				var card101 = Instantiate(backCard, go21.transform.position, go21.transform.rotation) as GameObject;
				card101.transform.parent = go21.transform;
			}
			yield return new WaitForSeconds (balancedTime);
			
			var sideCard102 = Random.Range(0, sideCardsYellow.Count);
			go22 = Instantiate(sideCardsYellow[sideCard102]) as GameObject;
			go22.transform.position = position102.transform.position;
			go5 = go22;
			CardDetection();
			sideCardsYellow.RemoveAt(sideCard102);
			if (!xRayVision)
			{
				var card102 = Instantiate(backCard, go22.transform.position, go22.transform.rotation) as GameObject;
				card102.transform.parent = go22.transform;
			}
			LoadBalancedDeck();
			StartGame();
			StartCoroutine(DestroyCards());
		}
		else if(GameObject.Find("PlayerImportDataChallenger") != null)
			{
				// The challenger object is tested first, so it wins when both import objects
				// exist.
				playerImportData = GameObject.Find("PlayerImportDataChallenger");
				playerDeckScript = playerImportData.GetComponent("playerDeck") as playerDeck;
				// sideDeck now refers to the imported list itself, so ResetSideDeck copies its
				// current contents.
				sideDeck = playerDeckScript.playerDeckz;
				
				print ("importing player side cards");
				
				// The non-balanced branches call ResetSideDeck and DealSideCard directly rather
				// than through StartGame, and they start no DestroyCards because no board cards
				// were drawn.
				ResetSideDeck();
				StartCoroutine(DealSideCard());
				
				print ("dealing player side cards");
				
			}
		
		else if(GameObject.Find("PlayerImportData") != null && GameObject.Find("PlayerImportDataChallenger") == null)
			{
				// Reached only when no challenger object was found, so the second half of the
				// condition above always holds here.
				playerImportData = GameObject.Find("PlayerImportData");
				playerDeckScript = playerImportData.GetComponent("playerDeck") as playerDeck;
				sideDeck = playerDeckScript.playerDeckz;
				
				print ("importing player side cards");
				
				ResetSideDeck();
				StartCoroutine(DealSideCard());
				
				print ("dealing player side cards");
				
			}
		else
		{
			// Fallback when no balanced flag is set and neither import object exists.
			sideDeck = sideDeckArcadeAll;
			
			ResetSideDeck();
			StartCoroutine(DealSideCard());
			
			print ("dealing player side cards");
		}
	
}


/// <summary>
/// Appends sideDeck to the pool and starts dealing four cards. The balanced branches call it after
/// LoadBalancedDeck.
/// </summary>
public virtual void StartGame ()
{

print ("starting game");


ResetSideDeck();
StartCoroutine(DealSideCard());

print ("dealing player side cards");

}

/// <summary>
/// Sets destroyCard on each drawn board card in order, waiting destroyBalancedTime after each one.
/// Unity treats destroyed objects as null in these checks, so slots that are empty or already
/// destroyed are skipped. Each card must carry an InstantiateOnObject component.
/// </summary>
public virtual IEnumerator DestroyCards()
{
	print ("destroying cards");
	// After match 3 only go11–go14 are set, unless an earlier run filled the later fields, so four
	// cards are flagged over about 4 × destroyBalancedTime.
	if(go11 != null)
	{
		go11.GetComponent<InstantiateOnObject>().destroyCard = true; 
		yield return new WaitForSeconds (destroyBalancedTime);
	}
	if(go12 != null)
	{
		go12.GetComponent<InstantiateOnObject>().destroyCard = true; 
		yield return new WaitForSeconds (destroyBalancedTime);
	}
	if(go13 != null)
	{
		go13.GetComponent<InstantiateOnObject>().destroyCard = true; 
		yield return new WaitForSeconds (destroyBalancedTime);
	}
	if(go14 != null)
	{
		go14.GetComponent<InstantiateOnObject>().destroyCard = true; 
		yield return new WaitForSeconds (destroyBalancedTime);
	}
	if(go15 != null)
	{
		go15.GetComponent<InstantiateOnObject>().destroyCard = true; 
		yield return new WaitForSeconds (destroyBalancedTime);
	}
	if(go16 != null)
	{
		go16.GetComponent<InstantiateOnObject>().destroyCard = true; 
		yield return new WaitForSeconds (destroyBalancedTime);
	}
	if(go17 != null)
	{
		go17.GetComponent<InstantiateOnObject>().destroyCard = true; 
		yield return new WaitForSeconds (destroyBalancedTime);
	}
	if(go18 != null)
	{
		go18.GetComponent<InstantiateOnObject>().destroyCard = true; 
		yield return new WaitForSeconds (destroyBalancedTime);
	}
	if(go19 != null)
	{
		go19.GetComponent<InstantiateOnObject>().destroyCard = true; 
		yield return new WaitForSeconds (destroyBalancedTime);
	}
	if(go20 != null)
	{
		go20.GetComponent<InstantiateOnObject>().destroyCard = true; 
		yield return new WaitForSeconds (destroyBalancedTime);
	}
	if(go21 != null)
	{
		go21.GetComponent<InstantiateOnObject>().destroyCard = true; 
		yield return new WaitForSeconds (destroyBalancedTime);
	}
	if(go22 != null)
	{
		go22.GetComponent<InstantiateOnObject>().destroyCard = true; 
		yield return new WaitForSeconds (destroyBalancedTime);
	}
}


/// <summary>
/// Maps each true flag on go5's card_Value to one prefab in sideCardsBalanced. A card with two true
/// flags adds two prefabs, and a card with none adds nothing. go5 must carry a card_Value
/// component.
/// </summary>
public virtual void CardDetection ()
{
// check is always true, so each test below means "this flag is set".
var check = true;

		if(go5.GetComponent<card_Value>().BlueCard1 == check)
		sideCardsBalanced.Add(value1plus);
		
		if(go5.GetComponent<card_Value>().BlueCard2 == check)
		sideCardsBalanced.Add(value2plus);
		
		if(go5.GetComponent<card_Value>().BlueCard3 == check)
		sideCardsBalanced.Add(value3plus);
		
		if(go5.GetComponent<card_Value>().BlueCard4 == check)
		sideCardsBalanced.Add(value4plus);
		
		if(go5.GetComponent<card_Value>().BlueCard5 == check)
		sideCardsBalanced.Add(value5plus);
		
		if(go5.GetComponent<card_Value>().BlueCard6 == check)
		sideCardsBalanced.Add(value6plus);
		
		if(go5.GetComponent<card_Value>().BlueCard7 == check)
		sideCardsBalanced.Add(value7plus);
		
		
		
		
		if(go5.GetComponent<card_Value>().RedCard1 == check)
		sideCardsBalanced.Add(value1minus);
		
		if(go5.GetComponent<card_Value>().RedCard2 == check)
		sideCardsBalanced.Add(value2minus);
		
		if(go5.GetComponent<card_Value>().RedCard3 == check)
		sideCardsBalanced.Add(value3minus);
		
		if(go5.GetComponent<card_Value>().RedCard4 == check)
		sideCardsBalanced.Add(value4minus);
		
		if(go5.GetComponent<card_Value>().RedCard5 == check)
		sideCardsBalanced.Add(value5minus);
		
		if(go5.GetComponent<card_Value>().RedCard6 == check)
		sideCardsBalanced.Add(value6minus);
		
		if(go5.GetComponent<card_Value>().RedCard7 == check)
		sideCardsBalanced.Add(value7minus);
		
		
		
		
		if(go5.GetComponent<card_Value>().BlueRedCard1 == check)
		sideCardsBalanced.Add(plusMinus1);
		
		if(go5.GetComponent<card_Value>().BlueRedCard2 == check)
		sideCardsBalanced.Add(plusMinus2);
		
		if(go5.GetComponent<card_Value>().BlueRedCard3 == check)
		sideCardsBalanced.Add(plusMinus3);
		
		if(go5.GetComponent<card_Value>().BlueRedCard4 == check)
		sideCardsBalanced.Add(plusMinus4);
		
		if(go5.GetComponent<card_Value>().BlueRedCard5 == check)
		sideCardsBalanced.Add(plusMinus5);
		
		if(go5.GetComponent<card_Value>().BlueRedCard6 == check)
		sideCardsBalanced.Add(plusMinus6);
		
		if(go5.GetComponent<card_Value>().BlueRedCard7 == check)
		sideCardsBalanced.Add(plusMinus7);
		
		
		
		
		if(go5.GetComponent<card_Value>().SpecialPlus15 == check)
		sideCardsBalanced.Add(specialPlus15);
		
		if(go5.GetComponent<card_Value>().SpecialPlus26 == check)
		sideCardsBalanced.Add(specialPlus26);
		
		if(go5.GetComponent<card_Value>().SpecialMinus15 == check)
		sideCardsBalanced.Add(specialMinus15);
		
		if(go5.GetComponent<card_Value>().SpecialMinus26 == check)
		sideCardsBalanced.Add(specialMinus26);
		
		// SpecialSingle maps to specialSubtract, SpecialTriple to specialTie, and
		// SpecialPointTierN to specialTiePlusMinusN. The pairing is set by these lines, not by
		// similar names.
		if(go5.GetComponent<card_Value>().SpecialSingle == check)
		sideCardsBalanced.Add(specialSubtract);
		
		if(go5.GetComponent<card_Value>().SpecialDouble == check)
		sideCardsBalanced.Add(specialDouble);
		
		if(go5.GetComponent<card_Value>().SpecialTriple == check)
		sideCardsBalanced.Add(specialTie);
		
		if(go5.GetComponent<card_Value>().SpecialPointTier1 == check)
		sideCardsBalanced.Add(specialTiePlusMinus1);
		
		if(go5.GetComponent<card_Value>().SpecialPointTier2 == check)
		sideCardsBalanced.Add(specialTiePlusMinus2);
		
		if(go5.GetComponent<card_Value>().SpecialPointTier3 == check)
		sideCardsBalanced.Add(specialTiePlusMinus3);
		
		if(go5.GetComponent<card_Value>().SpecialPointTier4 == check)
		sideCardsBalanced.Add(specialTiePlusMinus4);
		
		if(go5.GetComponent<card_Value>().SpecialPointTier5 == check)
		sideCardsBalanced.Add(specialTiePlusMinus5);
		
		if(go5.GetComponent<card_Value>().SpecialPointTier6 == check)
		sideCardsBalanced.Add(specialTiePlusMinus6);
		
		if(go5.GetComponent<card_Value>().SpecialPointTier7 == check)
		sideCardsBalanced.Add(specialTiePlusMinus7);

}

/// <summary>
/// Refills empty slots in order 1 to 4, but deals no more than twoCards cards per run.
/// </summary>
public virtual IEnumerator DealTwoMoreCards()
{

		
		sideCardFinder1 = GameObject.Find ("sideCard1");
		sideCardFinder2 = GameObject.Find ("sideCard2");
		sideCardFinder3 = GameObject.Find ("sideCard3");
		sideCardFinder4 = GameObject.Find ("sideCard4");
		
		// Because this runs at every start, each run begins with a budget of twoCardsRepeatValue,
		// which is 3 by default.
		if (twoCards != twoCardsRepeatValue)
		{
			twoCards = twoCardsRepeatValue;
			print ("reseting the twoCard value function");
		}
		
		// With the default budget of 3 and all four slots empty, slots 1, 2 and 3 are filled and
		// slot 4 hits the yield break below. If only slots 1 and 3 are empty, both are filled and
		// 1 is left over.
		if (!sideCardFinder1)
		{
			// Ends the coroutine once the budget is spent; a negative budget skips every slot
			// without dealing.
			if (twoCards == 0) yield break;
			if (twoCards > 0)
			{
				yield return new WaitForSeconds (waitTime);
				var sideCard1 = Random.Range(0, sideCards.Count);
				var go1 = NGUITools.AddChild(pPos1, sideCards[sideCard1]);
				go1.name = "sideCard1";
			
				sideCards.RemoveAt(sideCard1);
				
				print ("Dealt Player Side Card 1");
				twoCards --;
			}
			
		}
		
		if (!sideCardFinder2)
		{
			if (twoCards == 0) yield break;
			if (twoCards > 0)
			{ 
				yield return new WaitForSeconds (waitTime);
				var sideCard2 = Random.Range(0, sideCards.Count);
				var go2 = NGUITools.AddChild(pPos2, sideCards[sideCard2]);
				go2.name = "sideCard2";
			
				sideCards.RemoveAt(sideCard2);
				
				print ("Dealt Player Side Card 2");
				twoCards --;
			}
			
		}
		
		if (!sideCardFinder3)
		{
			if (twoCards == 0) yield break;
			if (twoCards > 0)
			{
				yield return new WaitForSeconds (waitTime);
				var sideCard3 = Random.Range(0, sideCards.Count);
				var go3 = NGUITools.AddChild(pPos3, sideCards[sideCard3]);
				go3.name = "sideCard3";
			
				sideCards.RemoveAt(sideCard3);
				
				print ("Dealt Player Side Card 3");
				twoCards --;
			}
			
		}
		
		
		if (!sideCardFinder4)
		{
			if (twoCards == 0) yield break;
			if (twoCards > 0)
			{
				yield return new WaitForSeconds (waitTime);
				var sideCard4 = Random.Range(0, sideCards.Count);
				var go4 = NGUITools.AddChild(pPos4, sideCards[sideCard4]);
				go4.name = "sideCard4";
			
				sideCards.RemoveAt(sideCard4);
				
				print ("Dealt Player Side Card 4");
				twoCards --;
			}
			
		}
}

/// <summary>
/// Fills every empty slot with no budget. It never refills the pool, so sideCards needs at least
/// one card for each empty slot.
/// </summary>
public virtual IEnumerator DealMoreCards()
{

		
		sideCardFinder1 = GameObject.Find ("sideCard1");
		sideCardFinder2 = GameObject.Find ("sideCard2");
		sideCardFinder3 = GameObject.Find ("sideCard3");
		sideCardFinder4 = GameObject.Find ("sideCard4");
		
		// The lookups above are taken before any card is dealt, so a card placed here does not
		// change the later slot checks.
		if (!sideCardFinder1)
		{
			yield return new WaitForSeconds (waitTime);
			var sideCard1 = Random.Range(0, sideCards.Count);
			var go1 = NGUITools.AddChild(pPos1, sideCards[sideCard1]);
			go1.name = "sideCard1";
			
			sideCards.RemoveAt(sideCard1);
			
			print ("Dealt Player Side Card 1");
			
		}
		
		if (!sideCardFinder2)
		{
			yield return new WaitForSeconds (waitTime);
			var sideCard2 = Random.Range(0, sideCards.Count);
			var go2 = NGUITools.AddChild(pPos2, sideCards[sideCard2]);
			go2.name = "sideCard2";
			
			sideCards.RemoveAt(sideCard2);
			
			print ("Dealt Player Side Card 2");
			
		}
		
		if (!sideCardFinder3)
		{
			yield return new WaitForSeconds (waitTime);
			var sideCard3 = Random.Range(0, sideCards.Count);
			var go3 = NGUITools.AddChild(pPos3, sideCards[sideCard3]);
			go3.name = "sideCard3";
			
			sideCards.RemoveAt(sideCard3);
			
			print ("Dealt Player Side Card 3");
			
		}
		
		
		if (!sideCardFinder4)
		{
			yield return new WaitForSeconds (waitTime);
			var sideCard4 = Random.Range(0, sideCards.Count);
			var go4 = NGUITools.AddChild(pPos4, sideCards[sideCard4]);
			go4.name = "sideCard4";
			
			sideCards.RemoveAt(sideCard4);
			
			print ("Dealt Player Side Card 4");
			
		}



}

/// <summary>
/// Deals into all four slots without checking for cards already there, with waitTime before each
/// one.
/// </summary>
public virtual IEnumerator DealSideCard()
{

		// The pool is refilled only if it is empty at this point, so it must then hold at least
		// four cards; a draw from an empty pool picks index 0 and throws.
		if(sideCards.Count == 0)
		ResetSideDeck();
	
		yield return new WaitForSeconds (waitTime);
		var sideCard1 = Random.Range(0, sideCards.Count);
		var go1 = NGUITools.AddChild(pPos1, sideCards[sideCard1]);
		// This name is what the slot lookups search for, which ties this deal to DealMoreCards and
		// DealTwoMoreCards.
		go1.name = "sideCard1";
	
		sideCards.RemoveAt(sideCard1);
		
		
		yield return new WaitForSeconds (waitTime);
		
		var sideCard2 = Random.Range(0, sideCards.Count);
		var go2 = NGUITools.AddChild(pPos2, sideCards[sideCard2]);
		go2.name = "sideCard2";
	
		sideCards.RemoveAt(sideCard2);
		
		
		yield return new WaitForSeconds (waitTime);
		
		var sideCard3 = Random.Range(0, sideCards.Count);
		var go3 = NGUITools.AddChild(pPos3, sideCards[sideCard3]);
		go3.name = "sideCard3";
	
		sideCards.RemoveAt(sideCard3);
		
		
		yield return new WaitForSeconds (waitTime);
		
		var sideCard4 = Random.Range(0, sideCards.Count);
		var go4 = NGUITools.AddChild(pPos4, sideCards[sideCard4]);
		go4.name = "sideCard4";
	
		sideCards.RemoveAt(sideCard4);
		
		print ("Dealt Player Side Card");

}

/// <summary>
/// Appends sideDeck to the pool without clearing it: with 2 leftover cards and a 10-card sideDeck,
/// the pool ends with 12. Calling it twice without dealing doubles every card of sideDeck in the
/// pool.
/// </summary>
public virtual void ResetSideDeck ()
{

sideCards.AddRange(sideDeck);
}
}
