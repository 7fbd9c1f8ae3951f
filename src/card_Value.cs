/*
 * Holds one card's identity and flags. When CardScore is called, it adds that card's points to the
 * shared totals on the gameManager's deal_CardsV2 component. Start must run first: it finds that
 * component, snapshots lockplayer and the four point totals into local fields, and logs the card
 * number. CardScore checks every flag on its own and writes straight to the manager's totals, not
 * to the local copies. Each call adds again, so scoring the same card twice counts it twice.
 */
using UnityEngine;

[System.Serializable]
public class card_Value : MonoBehaviour
{
    /// <summary>
    /// Start logs this value when the card starts.
    /// </summary>
    public int cardNumber;
    public int cardNumber2;
    public bool played;
    public bool tieBreaker;
    public bool doubler;
    public bool subtract;
    public bool opponentCard;

    /// <summary>
    /// Each blue flag adds 300 + 100n to blueCardPoints, so BlueCard1 gives 400 and BlueCard7 gives
    /// 1000.
    /// </summary>
    public bool BlueCard1 = false;
    public bool BlueCard2 = false;
    public bool BlueCard3 = false;
    public bool BlueCard4 = false;
    public bool BlueCard5 = false;
    public bool BlueCard6 = false;
    public bool BlueCard7 = false;

    /// <summary>
    /// Each blue-red flag adds 150 + 50n to blueRedPoints, from 200 for card 1 up to 500 for card
    /// 7.
    /// </summary>
    public bool BlueRedCard1 = false;
    public bool BlueRedCard2 = false;
    public bool BlueRedCard3 = false;
    public bool BlueRedCard4 = false;
    public bool BlueRedCard5 = false;
    public bool BlueRedCard6 = false;
    public bool BlueRedCard7 = false;

    /// <summary>
    /// Each red flag adds 350 + 50n to redCardPoints, from 400 for card 1 up to 700 for card 7.
    /// </summary>
    public bool RedCard1 = false;
    public bool RedCard2 = false;
    public bool RedCard3 = false;
    public bool RedCard4 = false;
    public bool RedCard5 = false;
    public bool RedCard6 = false;
    public bool RedCard7 = false;

    /// <summary>
    /// Every Special flag adds to yellowCardPoints. The Minus and Plus flags both add positive
    /// amounts: 200 for the 15 ones and 250 for the 26 ones.
    /// </summary>
    public bool SpecialMinus15 = false;
    public bool SpecialMinus26 = false;
    public bool SpecialPlus15 = false;
    public bool SpecialPlus26 = false;
    public bool SpecialSingle = false;
    public bool SpecialTriple = false;
    public bool SpecialDouble = false;
    /// <summary>
    /// Point tiers add 50 + 50n, so tier 1 gives 100 and tier 7 gives 400.
    /// </summary>
    public bool SpecialPointTier1 = false;
    public bool SpecialPointTier2 = false;
    public bool SpecialPointTier3 = false;
    public bool SpecialPointTier4 = false;
    public bool SpecialPointTier5 = false;
    public bool SpecialPointTier6 = false;
    public bool SpecialPointTier7 = false;
    
    /// <summary>
    /// Start fills this through GameObject.Find, so a scene object named exactly gameManager must
    /// exist. Otherwise the GetComponent call on the next line throws.
    /// </summary>
    public GameObject theGameManager;
    /// <summary>
    /// This is the shared manager whose totals CardScore raises.
    /// </summary>
    public deal_CardsV2 script;

	/// <summary>
	/// Copied once from lockplayer in Start, so later changes on the manager do not show here.
	/// </summary>
	public bool playerTurn;
    /// <summary>
    /// Snapshots of the manager's totals taken in Start. CardScore does not update them, so they
    /// fall behind once any card scores.
    /// </summary>
    public int bluePoints, redPoints, yellowPoints, blueRedPoints;

    public virtual void Start()
    {
		theGameManager = GameObject.Find("gameManager");
		script = (deal_CardsV2)theGameManager.GetComponent(typeof(deal_CardsV2));
		playerTurn = script.lockplayer;
		
        bluePoints = script.blueCardPoints;
        blueRedPoints = script.blueRedPoints;
        redPoints = script.redCardPoints;
        yellowPoints = script.yellowCardPoints;
			
        print("I am Number: " + cardNumber);
    }

    /// <summary>
    /// Start must have run, because it assigns script. The flags are not exclusive: with BlueCard1
    /// and BlueCard3 both set, blueCardPoints rises by 400 + 600 = 1000, and several colours can
    /// score in one call.
    /// </summary>
    public virtual void CardScore()
    {
        if (BlueCard1 == true)
        {
            script.blueCardPoints = script.blueCardPoints + 400;
        }
        if (BlueCard2 == true)
        {
            script.blueCardPoints = script.blueCardPoints + 500;
        }
        if (BlueCard3 == true)
        {
            script.blueCardPoints = script.blueCardPoints + 600;
        }
        if (BlueCard4 == true)
        {
            script.blueCardPoints = script.blueCardPoints + 700;
        }
        if (BlueCard5 == true)
        {
            script.blueCardPoints = script.blueCardPoints + 800;
        }
        if (BlueCard6 == true)
        {
            script.blueCardPoints = script.blueCardPoints + 900;
        }
        if (BlueCard7 == true)
        {
            script.blueCardPoints = script.blueCardPoints + 1000;
        }

        if (BlueRedCard1 == true)
        {
            script.blueRedPoints = script.blueRedPoints + 200;
        }
        if (BlueRedCard2 == true)
        {
            script.blueRedPoints = script.blueRedPoints + 250;
        }
        if (BlueRedCard3 == true)
        {
            script.blueRedPoints = script.blueRedPoints + 300;
        }
        if (BlueRedCard4 == true)
        {
            script.blueRedPoints = script.blueRedPoints + 350;
        }
        if (BlueRedCard5 == true)
        {
            script.blueRedPoints = script.blueRedPoints + 400;
        }
        if (BlueRedCard6 == true)
        {
            script.blueRedPoints = script.blueRedPoints + 450;
        }
        if (BlueRedCard7 == true)
        {
            script.blueRedPoints = script.blueRedPoints + 500;
        }

        if (RedCard1 == true)
        {
            script.redCardPoints = script.redCardPoints + 400;
        }
        if (RedCard2 == true)
        {
            script.redCardPoints = script.redCardPoints + 450;
        }
        if (RedCard3 == true)
        {
            script.redCardPoints = script.redCardPoints + 500;
        }
        if (RedCard4 == true)
        {
            script.redCardPoints = script.redCardPoints + 550;
        }
        if (RedCard5 == true)
        {
            script.redCardPoints = script.redCardPoints + 600;
        }
        if (RedCard6 == true)
        {
            script.redCardPoints = script.redCardPoints + 650;
        }
        if (RedCard7 == true)
        {
            script.redCardPoints = script.redCardPoints + 700;
        }

        if (SpecialMinus15 == true)
        {
            script.yellowCardPoints = script.yellowCardPoints + 200;
        }
        if (SpecialMinus26 == true)
        {
            script.yellowCardPoints = script.yellowCardPoints + 250;
        }
        if (SpecialPlus15 == true)
        {
            script.yellowCardPoints = script.yellowCardPoints + 200;
        }
        if (SpecialPlus26 == true)
        {
            script.yellowCardPoints = script.yellowCardPoints + 250;
        }
        if (SpecialSingle == true)
        {
            script.yellowCardPoints = script.yellowCardPoints + 250;
        }
        // SpecialTriple adds 100, which is less than SpecialSingle's 250 and SpecialDouble's 500.
        if (SpecialTriple == true)
        {
            script.yellowCardPoints = script.yellowCardPoints + 100;
        }
        if (SpecialDouble == true)
        {
            script.yellowCardPoints = script.yellowCardPoints + 500;
        }
        if (SpecialPointTier1 == true)
        {
            script.yellowCardPoints = script.yellowCardPoints + 100;
        }
        if (SpecialPointTier2 == true)
        {
            script.yellowCardPoints = script.yellowCardPoints + 150;
        }
        if (SpecialPointTier3 == true)
        {
            script.yellowCardPoints = script.yellowCardPoints + 200;
        }
        if (SpecialPointTier4 == true)
        {
            script.yellowCardPoints = script.yellowCardPoints + 250;
        }
        if (SpecialPointTier5 == true)
        {
            script.yellowCardPoints = script.yellowCardPoints + 300;
        }
        if (SpecialPointTier6 == true)
        {
            script.yellowCardPoints = script.yellowCardPoints + 350;
        }
        if (SpecialPointTier7 == true)
        {
            script.yellowCardPoints = script.yellowCardPoints + 400;
        }
    }

    public virtual void Main(){}
}
