/*
 * Mirrors the contents of a card UI into plain public fields: twelve equipment slots and
 * thirty-six inventory slots, each read as an NGUIItem and its itemName. Start finds the Inventory
 * object and every slot object once by hierarchy path and stores them. It then takes a first
 * reading of each slot's item and name. Update, which Unity runs each frame after Start, reuses
 * the stored slot objects and repeats those readings, so the card and name fields show the slot
 * contents as of the latest frame. The slot fields are state shared by the two methods, so Start
 * must bind every slot before Update can read it. An empty slot is stored as a null card and an
 * empty name.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity serializes a MonoBehaviour's public fields with or without this attribute, so any value
/// set in the Inspector for the slot, card or name fields below is overwritten once Start runs.
/// </summary>
[Serializable]
public class equipmentReader : MonoBehaviour
{
	/// <summary>
	/// Set in Start to the object named Inventory. If no active object has that name, Find returns
	/// null and the next line in Start throws, so no slot or card field is ever set.
	/// </summary>
	public UnityEngine.GameObject NGUIequipmentObject;

	/// <summary>
	/// Typed as the base Component because GetComponent with a string argument returns Component.
	/// It stays null if the Inventory object has no component of that name, and Start carries on
	/// without checking.
	/// </summary>
	public UnityEngine.Component NGUIequipmentScript;

	/// <summary>
	/// Equipment slot objects 1 to 12 are found at EquipmentSlots/1 to EquipmentSlots/12 in Start
	/// and never looked up again, so equipmentSlotN always matches path N. Update reads the
	/// NGUIEquipmentSlot component of each one every frame.
	/// </summary>
	public UnityEngine.GameObject equipmentSlot1;

	public UnityEngine.GameObject equipmentSlot2;

	public UnityEngine.GameObject equipmentSlot3;

	public UnityEngine.GameObject equipmentSlot4;

	public UnityEngine.GameObject equipmentSlot5;

	public UnityEngine.GameObject equipmentSlot6;

	public UnityEngine.GameObject equipmentSlot7;

	public UnityEngine.GameObject equipmentSlot8;

	public UnityEngine.GameObject equipmentSlot9;

	public UnityEngine.GameObject equipmentSlot10;

	public UnityEngine.GameObject equipmentSlot11;

	/// <summary>
	/// This is the last equipment slot. The set stops at twelve, so an EquipmentSlots/13 object in
	/// the scene would never be read.
	/// </summary>
	public UnityEngine.GameObject equipmentSlot12;

	/// <summary>
	/// Names of the items in equipment slots 1 to 12, copied from each card's itemName, or an empty
	/// string when the slot holds no item. Number N here always refers to the same slot as
	/// equippedCardN and equipmentSlotN.
	/// </summary>
	public string equippedCardItemName1;

	public string equippedCardItemName2;

	public string equippedCardItemName3;

	public string equippedCardItemName4;

	public string equippedCardItemName5;

	public string equippedCardItemName6;

	public string equippedCardItemName7;

	public string equippedCardItemName8;

	public string equippedCardItemName9;

	public string equippedCardItemName10;

	public string equippedCardItemName11;

	public string equippedCardItemName12;

	/// <summary>
	/// The item each equipment slot held at the last reading, taken from the slot component's item
	/// field, with null for an empty slot. Only Start and Update assign it, so between two Update
	/// calls it can lag behind a change made in the UI.
	/// </summary>
	public NGUIItem equippedCard1;

	public NGUIItem equippedCard2;

	public NGUIItem equippedCard3;

	public NGUIItem equippedCard4;

	public NGUIItem equippedCard5;

	public NGUIItem equippedCard6;

	public NGUIItem equippedCard7;

	public NGUIItem equippedCard8;

	public NGUIItem equippedCard9;

	public NGUIItem equippedCard10;

	public NGUIItem equippedCard11;

	public NGUIItem equippedCard12;

	/// <summary>
	/// Inventory slot objects 1 to 36, found at InventorySlots/1 to InventorySlots/36 in Start.
	/// GameObject.Find returns only active objects, so a slot that is inactive when Start runs
	/// leaves its field null, and reading that slot's component later throws.
	/// </summary>
	public UnityEngine.GameObject inventorySlot1;

	public UnityEngine.GameObject inventorySlot2;

	public UnityEngine.GameObject inventorySlot3;

	public UnityEngine.GameObject inventorySlot4;

	public UnityEngine.GameObject inventorySlot5;

	public UnityEngine.GameObject inventorySlot6;

	public UnityEngine.GameObject inventorySlot7;

	public UnityEngine.GameObject inventorySlot8;

	public UnityEngine.GameObject inventorySlot9;

	public UnityEngine.GameObject inventorySlot10;

	public UnityEngine.GameObject inventorySlot11;

	public UnityEngine.GameObject inventorySlot12;

	public UnityEngine.GameObject inventorySlot13;

	public UnityEngine.GameObject inventorySlot14;

	public UnityEngine.GameObject inventorySlot15;

	public UnityEngine.GameObject inventorySlot16;

	public UnityEngine.GameObject inventorySlot17;

	public UnityEngine.GameObject inventorySlot18;

	public UnityEngine.GameObject inventorySlot19;

	public UnityEngine.GameObject inventorySlot20;

	public UnityEngine.GameObject inventorySlot21;

	public UnityEngine.GameObject inventorySlot22;

	public UnityEngine.GameObject inventorySlot23;

	public UnityEngine.GameObject inventorySlot24;

	public UnityEngine.GameObject inventorySlot25;

	public UnityEngine.GameObject inventorySlot26;

	public UnityEngine.GameObject inventorySlot27;

	public UnityEngine.GameObject inventorySlot28;

	public UnityEngine.GameObject inventorySlot29;

	public UnityEngine.GameObject inventorySlot30;

	public UnityEngine.GameObject inventorySlot31;

	public UnityEngine.GameObject inventorySlot32;

	public UnityEngine.GameObject inventorySlot33;

	public UnityEngine.GameObject inventorySlot34;

	public UnityEngine.GameObject inventorySlot35;

	/// <summary>
	/// This is the last inventory slot. The set stops at 36, so a larger grid in the scene is not
	/// mirrored.
	/// </summary>
	public UnityEngine.GameObject inventorySlot36;

	/// <summary>
	/// Item names for inventory slots 1 to 36, each set from inventoryCardN.itemName, or to an
	/// empty string when inventoryCardN is null.
	/// </summary>
	public string inventoryCardItemName1;

	public string inventoryCardItemName2;

	public string inventoryCardItemName3;

	public string inventoryCardItemName4;

	public string inventoryCardItemName5;

	public string inventoryCardItemName6;

	public string inventoryCardItemName7;

	public string inventoryCardItemName8;

	public string inventoryCardItemName9;

	public string inventoryCardItemName10;

	public string inventoryCardItemName11;

	public string inventoryCardItemName12;

	public string inventoryCardItemName13;

	public string inventoryCardItemName14;

	public string inventoryCardItemName15;

	public string inventoryCardItemName16;

	public string inventoryCardItemName17;

	public string inventoryCardItemName18;

	public string inventoryCardItemName19;

	public string inventoryCardItemName20;

	public string inventoryCardItemName21;

	public string inventoryCardItemName22;

	public string inventoryCardItemName23;

	public string inventoryCardItemName24;

	public string inventoryCardItemName25;

	public string inventoryCardItemName26;

	public string inventoryCardItemName27;

	public string inventoryCardItemName28;

	public string inventoryCardItemName29;

	public string inventoryCardItemName30;

	public string inventoryCardItemName31;

	public string inventoryCardItemName32;

	public string inventoryCardItemName33;

	public string inventoryCardItemName34;

	public string inventoryCardItemName35;

	public string inventoryCardItemName36;

	/// <summary>
	/// The item each inventory slot held at the last reading, taken from the NGUIInventorySlot
	/// component's item field, with null for an empty slot.
	/// </summary>
	public NGUIItem inventoryCard1;

	public NGUIItem inventoryCard2;

	public NGUIItem inventoryCard3;

	public NGUIItem inventoryCard4;

	public NGUIItem inventoryCard5;

	public NGUIItem inventoryCard6;

	public NGUIItem inventoryCard7;

	public NGUIItem inventoryCard8;

	public NGUIItem inventoryCard9;

	public NGUIItem inventoryCard10;

	public NGUIItem inventoryCard11;

	public NGUIItem inventoryCard12;

	public NGUIItem inventoryCard13;

	public NGUIItem inventoryCard14;

	public NGUIItem inventoryCard15;

	public NGUIItem inventoryCard16;

	public NGUIItem inventoryCard17;

	public NGUIItem inventoryCard18;

	public NGUIItem inventoryCard19;

	public NGUIItem inventoryCard20;

	public NGUIItem inventoryCard21;

	public NGUIItem inventoryCard22;

	public NGUIItem inventoryCard23;

	public NGUIItem inventoryCard24;

	public NGUIItem inventoryCard25;

	public NGUIItem inventoryCard26;

	public NGUIItem inventoryCard27;

	public NGUIItem inventoryCard28;

	public NGUIItem inventoryCard29;

	public NGUIItem inventoryCard30;

	public NGUIItem inventoryCard31;

	public NGUIItem inventoryCard32;

	public NGUIItem inventoryCard33;

	public NGUIItem inventoryCard34;

	public NGUIItem inventoryCard35;

	/// <summary>
	/// This is the last card field. Its name partner is inventoryCardItemName36 and its slot is
	/// inventorySlot36.
	/// </summary>
	public NGUIItem inventoryCard36;

	/// <summary>
	/// The constructor does no setup. Unity creates MonoBehaviour instances itself and does not
	/// allow Find to be called from a MonoBehaviour constructor, so all binding happens in Start.
	/// </summary>
	public equipmentReader()
	{
	}

	/// <summary>
	/// Unity calls Start once, before the first Update, while the component is enabled. Binding
	/// follows a fixed order: the Inventory object and component, then the equipment slot objects,
	/// their items and their names, then the same three steps for the inventory slots. No Find or
	/// GetComponent result is checked for null, so the first missing object throws, leaves every
	/// later field unset, and Start is not called again.
	/// </summary>
	public virtual void Start()
	{
		// Find searches the whole scene by name, so doing it once here keeps that cost out of
		// Update.
		NGUIequipmentObject = UnityEngine.GameObject.Find("Inventory");
		// The component is found by its type name as a string. If that class is renamed, this
		// returns null without any compile error.
		NGUIequipmentScript = NGUIequipmentObject.GetComponent("NGUIInventory");
		// Because the path contains a slash, Find matches the child named 1 under an object named
		// EquipmentSlots, not just any object named 1. This keeps equipment slot 1 apart from
		// inventory slot 1, since both sets use the names 1 to 12.
		equipmentSlot1 = UnityEngine.GameObject.Find("EquipmentSlots/1");
		equipmentSlot2 = UnityEngine.GameObject.Find("EquipmentSlots/2");
		equipmentSlot3 = UnityEngine.GameObject.Find("EquipmentSlots/3");
		equipmentSlot4 = UnityEngine.GameObject.Find("EquipmentSlots/4");
		equipmentSlot5 = UnityEngine.GameObject.Find("EquipmentSlots/5");
		equipmentSlot6 = UnityEngine.GameObject.Find("EquipmentSlots/6");
		equipmentSlot7 = UnityEngine.GameObject.Find("EquipmentSlots/7");
		equipmentSlot8 = UnityEngine.GameObject.Find("EquipmentSlots/8");
		equipmentSlot9 = UnityEngine.GameObject.Find("EquipmentSlots/9");
		equipmentSlot10 = UnityEngine.GameObject.Find("EquipmentSlots/10");
		equipmentSlot11 = UnityEngine.GameObject.Find("EquipmentSlots/11");
		// All twelve equipment objects are bound before any item is read. A slot whose Find
		// returned null fails at its item read below, not here.
		equipmentSlot12 = UnityEngine.GameObject.Find("EquipmentSlots/12");
		// GetComponent with a Type argument returns Component, so the cast to NGUIEquipmentSlot is
		// needed to reach its item field. If the object lacks that component, the read of item
		// throws and the rest of Start is skipped.
		equippedCard1 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot1.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard2 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot2.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard3 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot3.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard4 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot4.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard5 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot5.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard6 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot6.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard7 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot7.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard8 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot8.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard9 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot9.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard10 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot10.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard11 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot11.GetComponent(typeof(NGUIEquipmentSlot))).item;
		// With all twelve items read, the names below come from these fields and not from the
		// slots again, so card N and name N come from the same reading.
		equippedCard12 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot12.GetComponent(typeof(NGUIEquipmentSlot))).item;
		// Each name is read from the slot's current item; an empty slot gives an empty name.
		// The string is taken once here and does not follow later changes to the item until the
		// next refresh.
		equippedCardItemName1 = equippedCard1 != null ? equippedCard1.itemName : "";
		equippedCardItemName2 = equippedCard2 != null ? equippedCard2.itemName : "";
		equippedCardItemName3 = equippedCard3 != null ? equippedCard3.itemName : "";
		equippedCardItemName4 = equippedCard4 != null ? equippedCard4.itemName : "";
		equippedCardItemName5 = equippedCard5 != null ? equippedCard5.itemName : "";
		equippedCardItemName6 = equippedCard6 != null ? equippedCard6.itemName : "";
		equippedCardItemName7 = equippedCard7 != null ? equippedCard7.itemName : "";
		equippedCardItemName8 = equippedCard8 != null ? equippedCard8.itemName : "";
		equippedCardItemName9 = equippedCard9 != null ? equippedCard9.itemName : "";
		equippedCardItemName10 = equippedCard10 != null ? equippedCard10.itemName : "";
		equippedCardItemName11 = equippedCard11 != null ? equippedCard11.itemName : "";
		// The equipment reading ends here. Any failure above stops Start before any inventory slot
		// has been found.
		equippedCardItemName12 = equippedCard12 != null ? equippedCard12.itemName : "";
		// Because these lookups come after the equipment block, an exception there leaves every
		// inventory slot, card and name field null. Update would then throw at the first null
		// equipment slot and never reach the inventory part.
		inventorySlot1 = UnityEngine.GameObject.Find("InventorySlots/1");
		inventorySlot2 = UnityEngine.GameObject.Find("InventorySlots/2");
		inventorySlot3 = UnityEngine.GameObject.Find("InventorySlots/3");
		inventorySlot4 = UnityEngine.GameObject.Find("InventorySlots/4");
		inventorySlot5 = UnityEngine.GameObject.Find("InventorySlots/5");
		inventorySlot6 = UnityEngine.GameObject.Find("InventorySlots/6");
		inventorySlot7 = UnityEngine.GameObject.Find("InventorySlots/7");
		inventorySlot8 = UnityEngine.GameObject.Find("InventorySlots/8");
		inventorySlot9 = UnityEngine.GameObject.Find("InventorySlots/9");
		inventorySlot10 = UnityEngine.GameObject.Find("InventorySlots/10");
		inventorySlot11 = UnityEngine.GameObject.Find("InventorySlots/11");
		inventorySlot12 = UnityEngine.GameObject.Find("InventorySlots/12");
		inventorySlot13 = UnityEngine.GameObject.Find("InventorySlots/13");
		inventorySlot14 = UnityEngine.GameObject.Find("InventorySlots/14");
		inventorySlot15 = UnityEngine.GameObject.Find("InventorySlots/15");
		inventorySlot16 = UnityEngine.GameObject.Find("InventorySlots/16");
		inventorySlot17 = UnityEngine.GameObject.Find("InventorySlots/17");
		inventorySlot18 = UnityEngine.GameObject.Find("InventorySlots/18");
		inventorySlot19 = UnityEngine.GameObject.Find("InventorySlots/19");
		inventorySlot20 = UnityEngine.GameObject.Find("InventorySlots/20");
		inventorySlot21 = UnityEngine.GameObject.Find("InventorySlots/21");
		inventorySlot22 = UnityEngine.GameObject.Find("InventorySlots/22");
		inventorySlot23 = UnityEngine.GameObject.Find("InventorySlots/23");
		inventorySlot24 = UnityEngine.GameObject.Find("InventorySlots/24");
		inventorySlot25 = UnityEngine.GameObject.Find("InventorySlots/25");
		inventorySlot26 = UnityEngine.GameObject.Find("InventorySlots/26");
		inventorySlot27 = UnityEngine.GameObject.Find("InventorySlots/27");
		inventorySlot28 = UnityEngine.GameObject.Find("InventorySlots/28");
		inventorySlot29 = UnityEngine.GameObject.Find("InventorySlots/29");
		inventorySlot30 = UnityEngine.GameObject.Find("InventorySlots/30");
		inventorySlot31 = UnityEngine.GameObject.Find("InventorySlots/31");
		inventorySlot32 = UnityEngine.GameObject.Find("InventorySlots/32");
		inventorySlot33 = UnityEngine.GameObject.Find("InventorySlots/33");
		inventorySlot34 = UnityEngine.GameObject.Find("InventorySlots/34");
		inventorySlot35 = UnityEngine.GameObject.Find("InventorySlots/35");
		// As on the equipment side, all 36 objects are bound before any item is read. An inactive
		// or missing slot returns null here silently and fails at its item read below.
		inventorySlot36 = UnityEngine.GameObject.Find("InventorySlots/36");
		// A null inventorySlotN, left by a failed Find, throws here before any inventory name is
		// written in this call.
		inventoryCard1 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot1.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard2 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot2.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard3 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot3.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard4 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot4.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard5 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot5.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard6 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot6.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard7 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot7.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard8 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot8.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard9 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot9.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard10 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot10.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard11 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot11.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard12 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot12.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard13 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot13.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard14 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot14.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard15 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot15.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard16 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot16.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard17 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot17.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard18 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot18.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard19 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot19.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard20 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot20.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard21 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot21.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard22 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot22.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard23 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot23.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard24 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot24.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard25 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot25.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard26 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot26.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard27 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot27.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard28 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot28.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard29 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot29.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard30 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot30.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard31 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot31.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard32 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot32.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard33 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot33.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard34 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot34.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard35 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot35.GetComponent(typeof(NGUIInventorySlot))).item;
		// After the 36th read, every inventoryCard field reflects the slots as they stood during
		// this Start call.
		inventoryCard36 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot36.GetComponent(typeof(NGUIInventorySlot))).item;
		// As with equipped cards, an empty inventory slot gives an empty name. Card N's name
		// always goes to inventoryCardItemNameN, so the name and card fields with the same number
		// describe the same slot after each refresh.
		inventoryCardItemName1 = inventoryCard1 != null ? inventoryCard1.itemName : "";
		inventoryCardItemName2 = inventoryCard2 != null ? inventoryCard2.itemName : "";
		inventoryCardItemName3 = inventoryCard3 != null ? inventoryCard3.itemName : "";
		inventoryCardItemName4 = inventoryCard4 != null ? inventoryCard4.itemName : "";
		inventoryCardItemName5 = inventoryCard5 != null ? inventoryCard5.itemName : "";
		inventoryCardItemName6 = inventoryCard6 != null ? inventoryCard6.itemName : "";
		inventoryCardItemName7 = inventoryCard7 != null ? inventoryCard7.itemName : "";
		inventoryCardItemName8 = inventoryCard8 != null ? inventoryCard8.itemName : "";
		inventoryCardItemName9 = inventoryCard9 != null ? inventoryCard9.itemName : "";
		inventoryCardItemName10 = inventoryCard10 != null ? inventoryCard10.itemName : "";
		inventoryCardItemName11 = inventoryCard11 != null ? inventoryCard11.itemName : "";
		inventoryCardItemName12 = inventoryCard12 != null ? inventoryCard12.itemName : "";
		inventoryCardItemName13 = inventoryCard13 != null ? inventoryCard13.itemName : "";
		inventoryCardItemName14 = inventoryCard14 != null ? inventoryCard14.itemName : "";
		inventoryCardItemName15 = inventoryCard15 != null ? inventoryCard15.itemName : "";
		inventoryCardItemName16 = inventoryCard16 != null ? inventoryCard16.itemName : "";
		inventoryCardItemName17 = inventoryCard17 != null ? inventoryCard17.itemName : "";
		inventoryCardItemName18 = inventoryCard18 != null ? inventoryCard18.itemName : "";
		inventoryCardItemName19 = inventoryCard19 != null ? inventoryCard19.itemName : "";
		inventoryCardItemName20 = inventoryCard20 != null ? inventoryCard20.itemName : "";
		inventoryCardItemName21 = inventoryCard21 != null ? inventoryCard21.itemName : "";
		inventoryCardItemName22 = inventoryCard22 != null ? inventoryCard22.itemName : "";
		inventoryCardItemName23 = inventoryCard23 != null ? inventoryCard23.itemName : "";
		inventoryCardItemName24 = inventoryCard24 != null ? inventoryCard24.itemName : "";
		inventoryCardItemName25 = inventoryCard25 != null ? inventoryCard25.itemName : "";
		inventoryCardItemName26 = inventoryCard26 != null ? inventoryCard26.itemName : "";
		inventoryCardItemName27 = inventoryCard27 != null ? inventoryCard27.itemName : "";
		inventoryCardItemName28 = inventoryCard28 != null ? inventoryCard28.itemName : "";
		inventoryCardItemName29 = inventoryCard29 != null ? inventoryCard29.itemName : "";
		inventoryCardItemName30 = inventoryCard30 != null ? inventoryCard30.itemName : "";
		inventoryCardItemName31 = inventoryCard31 != null ? inventoryCard31.itemName : "";
		inventoryCardItemName32 = inventoryCard32 != null ? inventoryCard32.itemName : "";
		inventoryCardItemName33 = inventoryCard33 != null ? inventoryCard33.itemName : "";
		inventoryCardItemName34 = inventoryCard34 != null ? inventoryCard34.itemName : "";
		inventoryCardItemName35 = inventoryCard35 != null ? inventoryCard35.itemName : "";
		inventoryCardItemName36 = inventoryCard36 != null ? inventoryCard36.itemName : "";
		return;
	}

	/// <summary>
	/// Unity calls Update once per frame while the component is enabled and active, and only after
	/// Start has run. Update reuses the slot objects stored by Start and never calls Find, so an
	/// object created later at the same path is not picked up. Each frame it rereads all 48 items
	/// and 48 names, 12 equipment and 36 inventory, in the same order as Start.
	/// </summary>
	public virtual void Update()
	{
		// Reads through equipmentSlot1 as Start bound it. If that field is null, this line throws
		// on every frame and none of the fields below are refreshed.
		equippedCard1 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot1.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard2 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot2.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard3 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot3.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard4 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot4.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard5 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot5.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard6 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot6.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard7 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot7.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard8 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot8.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard9 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot9.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard10 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot10.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCard11 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot11.GetComponent(typeof(NGUIEquipmentSlot))).item;
		// All equipment items are read before any equipment name, as in Start, so each name comes
		// from the item read just above in the same frame.
		equippedCard12 = ((NGUIEquipmentSlot)(NGUIEquipmentSlot)equipmentSlot12.GetComponent(typeof(NGUIEquipmentSlot))).item;
		equippedCardItemName1 = equippedCard1 != null ? equippedCard1.itemName : "";
		equippedCardItemName2 = equippedCard2 != null ? equippedCard2.itemName : "";
		// Example: slot 3 held an item last frame and was emptied this frame. equippedCard3 became
		// null above, so this line sets equippedCardItemName3 to an empty string.
		equippedCardItemName3 = equippedCard3 != null ? equippedCard3.itemName : "";
		equippedCardItemName4 = equippedCard4 != null ? equippedCard4.itemName : "";
		equippedCardItemName5 = equippedCard5 != null ? equippedCard5.itemName : "";
		equippedCardItemName6 = equippedCard6 != null ? equippedCard6.itemName : "";
		equippedCardItemName7 = equippedCard7 != null ? equippedCard7.itemName : "";
		equippedCardItemName8 = equippedCard8 != null ? equippedCard8.itemName : "";
		equippedCardItemName9 = equippedCard9 != null ? equippedCard9.itemName : "";
		equippedCardItemName10 = equippedCard10 != null ? equippedCard10.itemName : "";
		equippedCardItemName11 = equippedCard11 != null ? equippedCard11.itemName : "";
		equippedCardItemName12 = equippedCard12 != null ? equippedCard12.itemName : "";
		// The inventory block runs only after the equipment block has finished without an
		// exception.
		inventoryCard1 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot1.GetComponent(typeof(NGUIInventorySlot))).item;
		// Slot N always feeds inventoryCardN here, so a change to the numbering of the scene
		// objects changes which field a slot lands in.
		inventoryCard2 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot2.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard3 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot3.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard4 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot4.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard5 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot5.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard6 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot6.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard7 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot7.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard8 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot8.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard9 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot9.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard10 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot10.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard11 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot11.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard12 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot12.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard13 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot13.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard14 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot14.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard15 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot15.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard16 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot16.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard17 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot17.GetComponent(typeof(NGUIInventorySlot))).item;
		// If the UI moves an item from inventory slot 18 to equipment slot 5 between two frames,
		// the next Update sets equippedCard5 to that item and inventoryCard18 to null within one
		// call. Other scripts running on the same thread therefore see both fields change
		// together.
		inventoryCard18 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot18.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard19 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot19.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard20 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot20.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard21 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot21.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard22 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot22.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard23 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot23.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard24 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot24.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard25 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot25.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard26 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot26.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard27 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot27.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard28 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot28.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard29 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot29.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard30 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot30.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard31 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot31.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard32 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot32.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard33 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot33.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard34 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot34.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard35 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot35.GetComponent(typeof(NGUIInventorySlot))).item;
		inventoryCard36 = ((NGUIInventorySlot)(NGUIInventorySlot)inventorySlot36.GetComponent(typeof(NGUIInventorySlot))).item;
		// After this step, for every N from 1 to 36, inventoryCardItemNameN equals
		// inventoryCardN.itemName as read in this frame, or is empty when that slot is empty.
		inventoryCardItemName1 = inventoryCard1 != null ? inventoryCard1.itemName : "";
		inventoryCardItemName2 = inventoryCard2 != null ? inventoryCard2.itemName : "";
		inventoryCardItemName3 = inventoryCard3 != null ? inventoryCard3.itemName : "";
		inventoryCardItemName4 = inventoryCard4 != null ? inventoryCard4.itemName : "";
		inventoryCardItemName5 = inventoryCard5 != null ? inventoryCard5.itemName : "";
		inventoryCardItemName6 = inventoryCard6 != null ? inventoryCard6.itemName : "";
		inventoryCardItemName7 = inventoryCard7 != null ? inventoryCard7.itemName : "";
		inventoryCardItemName8 = inventoryCard8 != null ? inventoryCard8.itemName : "";
		inventoryCardItemName9 = inventoryCard9 != null ? inventoryCard9.itemName : "";
		inventoryCardItemName10 = inventoryCard10 != null ? inventoryCard10.itemName : "";
		inventoryCardItemName11 = inventoryCard11 != null ? inventoryCard11.itemName : "";
		inventoryCardItemName12 = inventoryCard12 != null ? inventoryCard12.itemName : "";
		inventoryCardItemName13 = inventoryCard13 != null ? inventoryCard13.itemName : "";
		inventoryCardItemName14 = inventoryCard14 != null ? inventoryCard14.itemName : "";
		inventoryCardItemName15 = inventoryCard15 != null ? inventoryCard15.itemName : "";
		inventoryCardItemName16 = inventoryCard16 != null ? inventoryCard16.itemName : "";
		inventoryCardItemName17 = inventoryCard17 != null ? inventoryCard17.itemName : "";
		inventoryCardItemName18 = inventoryCard18 != null ? inventoryCard18.itemName : "";
		inventoryCardItemName19 = inventoryCard19 != null ? inventoryCard19.itemName : "";
		inventoryCardItemName20 = inventoryCard20 != null ? inventoryCard20.itemName : "";
		inventoryCardItemName21 = inventoryCard21 != null ? inventoryCard21.itemName : "";
		inventoryCardItemName22 = inventoryCard22 != null ? inventoryCard22.itemName : "";
		inventoryCardItemName23 = inventoryCard23 != null ? inventoryCard23.itemName : "";
		inventoryCardItemName24 = inventoryCard24 != null ? inventoryCard24.itemName : "";
		inventoryCardItemName25 = inventoryCard25 != null ? inventoryCard25.itemName : "";
		inventoryCardItemName26 = inventoryCard26 != null ? inventoryCard26.itemName : "";
		inventoryCardItemName27 = inventoryCard27 != null ? inventoryCard27.itemName : "";
		inventoryCardItemName28 = inventoryCard28 != null ? inventoryCard28.itemName : "";
		inventoryCardItemName29 = inventoryCard29 != null ? inventoryCard29.itemName : "";
		inventoryCardItemName30 = inventoryCard30 != null ? inventoryCard30.itemName : "";
		inventoryCardItemName31 = inventoryCard31 != null ? inventoryCard31.itemName : "";
		inventoryCardItemName32 = inventoryCard32 != null ? inventoryCard32.itemName : "";
		inventoryCardItemName33 = inventoryCard33 != null ? inventoryCard33.itemName : "";
		inventoryCardItemName34 = inventoryCard34 != null ? inventoryCard34.itemName : "";
		inventoryCardItemName35 = inventoryCard35 != null ? inventoryCard35.itemName : "";
		inventoryCardItemName36 = inventoryCard36 != null ? inventoryCard36.itemName : "";
		// Each frame ends with every card and name field rewritten, even when no slot has changed.
		return;
	}

	/// <summary>
	/// Does nothing and returns at once. Unity has no built-in message named Main, so this runs
	/// only when other code calls it.
	/// </summary>
	public virtual void Main()
	{
		return;
	}
}
