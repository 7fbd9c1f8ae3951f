/*
 * Finds the GameObject named "0" in Start, then fetches its UISprite every frame through
 * InventoryReader.
 */
using UnityEngine;

[System.Serializable]
public class InventorySlotReader : MonoBehaviour
{
	public	GameObject	inventorySlot0;
	
	public void Start()
	{
		inventorySlot0							= GameObject.Find("0");	
	}
	
	public void Update()
	{
		InventoryReader();
	}

	public void InventoryReader ()
	{
		UISprite sprite_0							= inventorySlot0.GetComponent<UISprite>();
	}
}
