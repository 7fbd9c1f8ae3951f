/*
 * Keeps the player's money count in step with the "money" PlayerPrefs entry and an on-screen text.
 * Start and OnEnable load and show the stored value; purchases and gem pickups change it, then
 * updateMoney saves and redraws it.
 */
using UnityEngine;

public class playercurrency : MonoBehaviour {

	public AudioClip purchaseSound;
	public AudioClip gemSound;
	
	private int money;
	private GameObject moneygui;
	
	public virtual void Start () {
		// Writing the value back makes sure the key exists, stored as 0 when it was missing.
		PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money"));
		
		// The stored float is cast to int, dropping any fraction.
		money = (int)PlayerPrefs.GetFloat("money");
		moneygui = GameObject.Find("permanentobjects/GUI/moneygui/moneytext");
		moneygui.guiText.text = money.ToString();
	}
	
	public virtual void OnEnable () {
		money = (int)PlayerPrefs.GetFloat("money");
		moneygui = GameObject.Find("permanentobjects/GUI/moneygui/moneytext");
		moneygui.guiText.text = money.ToString();
	}
	
	public virtual void itemPrice (int price) {
		audio.PlayOneShot(purchaseSound);
		money = money - price;
		updateMoney();
	}
	
	public virtual void OnTriggerEnter (Collider other) {
		if (other.tag == "gem") {
			Destroy(other.gameObject);
			audio.PlayOneShot(gemSound);
			// Each gem adds 5, so 12 becomes 17.
			money = money + 5;
			updateMoney();
		}
	}
	
	public virtual void updateMoney () {
		PlayerPrefs.SetFloat("money", (float)money);
		moneygui.guiText.text = money.ToString();
	}
}
