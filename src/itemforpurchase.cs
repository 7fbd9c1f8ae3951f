using UnityEngine;

// This allows to choose item you can purchase, be it armor, articles or additional weapons.
[System.Serializable]
public partial class itemforpurchase : MonoBehaviour {

	/// <summary>
	/// PlayerPrefs key for the owned count of this item.
	/// </summary>
	public string itemId;// Used to reference what item you have place in the inventory.
	public int price;// Price of the item
	public int quantity;// How many of the items will be given.
	public bool singlePurchase = true;// True: Can only make 1 purchase. False: can make more than one purchases of the same item.
	public GameObject priceText;
	private bool keyUsed;// Set by a purchase, cleared each Update: one press buys once, however many physics steps its frame has.

	/// <summary>
	/// Shows this item's price on priceText, which needs a GUIText.
	/// </summary>
	public virtual void Start (){
		priceText.guiText.text = price.ToString();
	}

	/// <summary>
	/// Pressing e anywhere re-runs Start, showing the price again.
	/// </summary>
	public virtual void Update (){
		// Offer the option to view at start menu, as to please players to see all choices.
		if (Input.GetKeyDown("e")){
			Start();
		}
		keyUsed = false;
	}

	/// <summary>
	/// The purchase fires once, on the frame e goes down, while the collider named "Player" stays
	/// inside the trigger and saved money covers the price.
	/// </summary>
	public virtual void OnTriggerStay (Collider other){
		// singlePurchase To setup for an item to be bought once, even if activated more than once.
		// The others checkpoints will not be accessible if activated.
		// By removing singlePurchase, you can make it allow players to buy more than once, generally used on healing items, and ammo.
		if (Input.GetKeyDown("e")  && !keyUsed && other.name == "Player" && PlayerPrefs.GetFloat("money") >= price){
			keyUsed = true;
			// Single purchases set the count to 1 rather than add, and then deactivate this object
			// so it can't be bought again.
			if (singlePurchase){
				// Remove money and add item to the array.
				PlayerPrefs.SetFloat(itemId, 1);
				// Message to remove money
				other.BroadcastMessage("itemPrice", price,  SendMessageOptions.DontRequireReceiver);
				// Message to update inventory on whereever it needed.
				other.BroadcastMessage("inventoryFix",  SendMessageOptions.DontRequireReceiver);
				// Remove item once complete.
				this.gameObject.SetActive(false);
			}else{
				// You can buy infinite, so it works pretty much the same way as above.
				PlayerPrefs.SetFloat(itemId, PlayerPrefs.GetFloat(itemId) + quantity);
				// The only thing that changes is that the player attributes for protection and self-healing do not change.
				// This is important for unlimited purchases.
				other.BroadcastMessage("itemPrice", price,  SendMessageOptions.DontRequireReceiver);
				// The repeatable branch stays active and adds quantity each time; money removal
				// depends on a receiver of "itemPrice" somewhere under the player.
				other.BroadcastMessage("inventoryFix",  SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	public virtual void Main (){}
}
