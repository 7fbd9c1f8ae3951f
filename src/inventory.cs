/*
 * Tracks which of sixteen inventory slots is selected, moves a highlight onto it, shows its
 * texture in a separate display, and stores its number under the PlayerPrefs key "slotSet". Update
 * has two input paths. A mouse click or new touch hit-tests the camera's GUILayer and passes the
 * hit element's name to makeSelection. Arrow and WASD keys build a target slot name from the
 * stored number and hand it to goUp or goDown, which step past disabled slots before calling
 * makeSelection. makeSelection is the only method that moves the highlight, and the stored number
 * is kept in PlayerPrefs rather than in a field.
 */
using UnityEngine;

[System.Serializable]
public class inventory : MonoBehaviour {
    // Classic inventory script right here
    public GUITexture selection;
    /// <summary>
    /// Played through this object's AudioSource by makeSelection whenever the name it receives
    /// looks like a slot name, so the object needs an AudioSource.
    /// </summary>
    public AudioClip selectSound;
    // Here you can set up the slots, which can also be done through size of the items/picture basically.
    public GUITexture slot1;
    /// <summary>
    /// A slot counts as selectable only while its GUITexture is enabled. For a click to select it,
    /// the slot's GameObject must be named like its field, such as slot2, because makeSelection
    /// matches on the clicked element's name.
    /// </summary>
    public GUITexture slot2;
    public GUITexture slot3;
    public GUITexture slot4;
    public GUITexture slot5;
    public GUITexture slot6;
    public GUITexture slot7;
    public GUITexture slot8;
    public GUITexture slot9;
    public GUITexture slot10;
    public GUITexture slot11;
    public GUITexture slot12;
    public GUITexture slot13;
    public GUITexture slot14;
    public GUITexture slot15;
    public GUITexture slot16;

    // Make sure there is a GUILayer attached to the camera.
    GUILayer guiSelect;
    /// <summary>
    /// Found by path in Start, so it must exist and carry a GUITexture; makeSelection replaces that
    /// texture with the chosen slot's texture.
    /// </summary>
    GameObject itemSelected;
    /// <summary>
    /// Latches after a click or touch so that a finger held down selects only once. It clears only
    /// when no touches remain. Mouse presses ignore it, since GetMouseButtonDown fires once per
    /// press anyway.
    /// </summary>
    bool touching;
    // Used to make available to use touch or mouse to select a slot
    string selectString;
    
    public virtual void OnEnable (){ 
        // Needs a main camera. If that camera has no GUILayer the field stays null and Update
        // fetches it again.
        guiSelect = (GUILayer)Camera.main.GetComponent(typeof(GUILayer)); 
    }

    public virtual void Start (){
        // This is used to find out which item is selected, and set the slot used.
        itemSelected = GameObject.Find("GUI/itemselected");
        // Resets the stored number to slot 1 on every start, so keyboard moves begin from slot 1.
        // The highlight itself does not move until the next makeSelection.
        PlayerPrefs.SetFloat("slotSet", 1);
    }
    
    public virtual void Update (){
        // Re-fetches the GUILayer in case the main camera changed, for instance after a level
        // load, before a click below uses it.
        if (guiSelect == null){
            guiSelect = (GUILayer)Camera.main.GetComponent(typeof(GUILayer)); 
        }
        // A mouse press always counts. A touch counts only while the latch is clear, which is the
        // first frame a finger is down after all fingers were lifted.
        if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && touching == false)){
            touching = true;  
            // This is to attempt to have touch be used for the slots available.
            if (guiSelect.HitTest(Input.mousePosition) != null){
                // The hit element's name goes to makeSelection unchecked. A name matching no
                // enabled slot moves nothing, though a slot-like name can still play the sound.
                makeSelection(guiSelect.HitTest(Input.mousePosition).name);
            }
        }if (Input.touchCount == 0){
            touching = false;
        }
        // Key presses to control availability, pretty much you will have to make sure it is moving in directions available.
        if (Input.GetKeyDown("a") || Input.GetKeyDown("left")){
            // With slotSet at 1 the guard fails and left does nothing, so there is no wrap to slot
            // 16 here.
            if (PlayerPrefs.GetFloat("slotSet") > 1){
                // The float is joined directly to the text, and a whole value prints without
                // decimals. With slotSet at 5 this gives "slot4", the form makeSelection compares
                // against.
                selectString = "slot" + (PlayerPrefs.GetFloat("slotSet") - 1);
                // A move to a lower number goes through goUp, which steps past disabled slots
                // toward slot1.
                goUp(selectString);
            }
        }
        if (Input.GetKeyDown("d") || Input.GetKeyDown("right")){
            if (PlayerPrefs.GetFloat("slotSet") < 16){
                selectString = "slot" + (PlayerPrefs.GetFloat("slotSet") + 1);
                // A move to a higher number goes through goDown, which steps past disabled slots
                // toward slot16.
                goDown(selectString);
            }
        }
        if (Input.GetKeyDown("w") || Input.GetKeyDown("up")){
            // From slot 7, up targets slot3. From slots 1 to 4 the guard blocks the move.
            if (PlayerPrefs.GetFloat("slotSet") > 4){
                selectString = "slot" + (PlayerPrefs.GetFloat("slotSet") - 4);
                goUp(selectString);
            }
        }
        if (Input.GetKeyDown("s") || Input.GetKeyDown("down")){
            // Down is allowed only from slots 1 to 12, so the target is at most slot16. For
            // example, slot 9 targets slot13.
            if (PlayerPrefs.GetFloat("slotSet") < 13){
                selectString = "slot" + (PlayerPrefs.GetFloat("slotSet") + 4);
                goDown(selectString);
            }
        }
    }
    // Select slot, if not enabled, jump to next available slot.
    public virtual void goUp (string selected){
        // The blocks run from slot16 down to slot1. Each block either selects the named slot, if
        // it is enabled, or renames the target to the next lower slot for the following block to
        // test. Once a slot is selected, the name matches no later block. For example, target
        // slot6 with slot6 and slot5 disabled becomes slot5, then slot4, which is selected if
        // enabled.
        var weapon = true;
        if (selected == "slot16" && slot16.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot16" ){
            selected = "slot15";
        }
        if (selected == "slot15" && slot15.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot15" ){
            selected = "slot14";
        }
        if (selected == "slot14" && slot14.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot14" ){
            selected = "slot13";
        }
        if (selected == "slot13" && slot13.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot13" ){
            selected = "slot12";
        }
        if (selected == "slot12" && slot12.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot12" ){
            selected = "slot11";
        }
        if (selected == "slot11" && slot11.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot11" ){
            selected = "slot10";
        }
        if (selected == "slot10" && slot10.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot10" ){
            selected = "slot9";
        }
        if (selected == "slot9" && slot9.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot9" ){
            selected = "slot8";
        }
        if (selected == "slot8" && slot8.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot8" ){
            selected = "slot7";
        }
        if (selected == "slot7" && slot7.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot7" ){
            selected = "slot6";
        }
        if (selected == "slot6" && slot6.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot6" ){
            selected = "slot5";
        }
        if (selected == "slot5" && slot5.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else  if (selected == "slot5" ){
            selected = "slot4";
        }
        if (selected == "slot4" && slot4.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot4" ){
            selected = "slot3";
        }
        if (selected == "slot3" && slot3.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot3" ){
            selected = "slot2";
        }
        if (selected == "slot2" && slot2.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot2" ){
            selected = "slot1";
        }
        if (selected == "slot1" && slot1.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot1" ){
            // If slot1 is also disabled, the name becomes slot16, but no block follows. The call
            // then ends with nothing selected and slotSet unchanged.
            selected = "slot16";
        }
    }

    /// <summary>
    /// Works like goUp in reverse: the blocks run from slot1 upward, and a disabled target is
    /// renamed to the next higher slot. For example, target slot14 with slot14 disabled moves on to
    /// slot15. Past a disabled slot16 the name becomes slot1 after the last check, so nothing is
    /// selected.
    /// </summary>
    public virtual void goDown (string selected){
        var weapon = true;
        if (selected == "slot1" && slot1.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot1" ){
            selected = "slot2";
        }
        if (selected == "slot2" && slot2.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot2" ){
            selected = "slot3";
        }
        if (selected == "slot3" && slot3.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot3" ){
            selected = "slot4";
        }
        if (selected == "slot4" && slot4.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot4" ){
            selected = "slot5";
        }
        if (selected == "slot5" && slot5.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot5" ){
            selected = "slot6";
        }
        if (selected == "slot6" && slot6.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot6" ){
            selected = "slot7";
        }
        if (selected == "slot7" && slot7.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot7" ){
            selected = "slot8";
        }
        if (selected == "slot8" && slot8.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot8" ){
            selected = "slot9";
        }
        if (selected == "slot9" && slot9.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot9" ){
            selected = "slot10";
        }
        if (selected == "slot10" && slot10.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot10" ){
            selected = "slot11";
        }
        if (selected == "slot11" && slot11.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot11" ){
            selected = "slot12";
        }
        if (selected == "slot12" && slot12.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot12" ){
            selected = "slot13";
        }
        if (selected == "slot13" && slot13.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot13" ){
            selected = "slot14";
        }
        if (selected == "slot14" && slot14.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot14" ){
            selected = "slot15";
        }
        if (selected == "slot15" && slot15.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot15" ){
            selected = "slot16";
        }
        if (selected == "slot16" && slot16.guiTexture.enabled == weapon){
            makeSelection(selected);
        }else if (selected == "slot16" ){
            selected = "slot1";
        }
    }
    // Make sure to have access to each slot, to allow to save progression.
    public virtual void makeSelection (string selected){
        // At most one block below matches, and only if that slot is enabled. When one matches, the
        // highlight position, the displayed texture and slotSet all change together. A disabled or
        // unknown name changes none of them.
        var xw = true;
        if (selected == "slot1" && slot1.guiTexture.enabled == xw){
            // Only x and y are copied from the slot. The fixed z of 2 sets the highlight's draw
            // order against the other GUI elements.
            selection.transform.position = new Vector3(slot1.transform.position.x, slot1.transform.position.y, 2);
            itemSelected.guiTexture.texture = slot1.guiTexture.texture;
            // Stored as a float, the same form Update reads back to build the neighbouring slot
            // names.
            PlayerPrefs.SetFloat("slotSet", 1);
        }
        if (selected == "slot2" && slot2.guiTexture.enabled == xw){
            selection.transform.position = new Vector3(slot2.transform.position.x, slot2.transform.position.y, 2);
            itemSelected.guiTexture.texture = slot2.guiTexture.texture;
            PlayerPrefs.SetFloat("slotSet", 2);
        }
        if (selected == "slot3" && slot3.guiTexture.enabled == xw){
            selection.transform.position = new Vector3(slot3.transform.position.x, slot3.transform.position.y, 2);
            itemSelected.guiTexture.texture = slot3.guiTexture.texture;
            PlayerPrefs.SetFloat("slotSet", 3);
        }
        if (selected == "slot4" && slot4.guiTexture.enabled == xw){
            selection.transform.position = new Vector3(slot4.transform.position.x, slot4.transform.position.y, 2);
            itemSelected.guiTexture.texture = slot4.guiTexture.texture;
            PlayerPrefs.SetFloat("slotSet", 4);
        }
        if (selected == "slot5" && slot5.guiTexture.enabled == xw){
            selection.transform.position = new Vector3(slot5.transform.position.x, slot5.transform.position.y, 2);
            itemSelected.guiTexture.texture = slot5.guiTexture.texture;
            PlayerPrefs.SetFloat("slotSet", 5);
        }
        if (selected == "slot6" && slot6.guiTexture.enabled == xw){
            selection.transform.position = new Vector3(slot6.transform.position.x, slot6.transform.position.y, 2);
            itemSelected.guiTexture.texture = slot6.guiTexture.texture;
            PlayerPrefs.SetFloat("slotSet", 6);
        }
        if (selected == "slot7" && slot7.guiTexture.enabled == xw){
            selection.transform.position = new Vector3(slot7.transform.position.x, slot7.transform.position.y, 2);
            itemSelected.guiTexture.texture = slot7.guiTexture.texture;
            PlayerPrefs.SetFloat("slotSet", 7);
        }
        if (selected == "slot8" && slot8.guiTexture.enabled == xw){
            selection.transform.position = new Vector3(slot8.transform.position.x, slot8.transform.position.y, 2);
            itemSelected.guiTexture.texture = slot8.guiTexture.texture;
            PlayerPrefs.SetFloat("slotSet", 8);
        }
        if (selected == "slot9" && slot9.guiTexture.enabled == xw){
            selection.transform.position = new Vector3(slot9.transform.position.x, slot9.transform.position.y, 2);
            itemSelected.guiTexture.texture = slot9.guiTexture.texture;
            PlayerPrefs.SetFloat("slotSet", 9);
        }
        if (selected == "slot10" && slot10.guiTexture.enabled == xw){
            selection.transform.position = new Vector3(slot10.transform.position.x, slot10.transform.position.y, 2);
            itemSelected.guiTexture.texture = slot10.guiTexture.texture;
            PlayerPrefs.SetFloat("slotSet", 10);
        }
        if (selected == "slot11" && slot11.guiTexture.enabled == xw){
            selection.transform.position = new Vector3(slot11.transform.position.x, slot11.transform.position.y, 2);
            itemSelected.guiTexture.texture = slot11.guiTexture.texture;
            PlayerPrefs.SetFloat("slotSet", 11);
        }
        if (selected == "slot12" && slot12.guiTexture.enabled == xw){
            selection.transform.position = new Vector3(slot12.transform.position.x, slot12.transform.position.y, 2);
            itemSelected.guiTexture.texture = slot12.guiTexture.texture;
            PlayerPrefs.SetFloat("slotSet", 12);
        }
        if (selected == "slot13" && slot13.guiTexture.enabled == xw){
            selection.transform.position = new Vector3(slot13.transform.position.x, slot13.transform.position.y, 2);
            itemSelected.guiTexture.texture = slot13.guiTexture.texture;
            PlayerPrefs.SetFloat("slotSet", 13);
        }
        if (selected == "slot14" && slot14.guiTexture.enabled == xw){
            selection.transform.position = new Vector3(slot14.transform.position.x, slot14.transform.position.y, 2);
            itemSelected.guiTexture.texture = slot14.guiTexture.texture;
            PlayerPrefs.SetFloat("slotSet", 14);
        }
        if (selected == "slot15" && slot15.guiTexture.enabled == xw){
            selection.transform.position = new Vector3(slot15.transform.position.x, slot15.transform.position.y, 2);
            itemSelected.guiTexture.texture = slot15.guiTexture.texture;
            PlayerPrefs.SetFloat("slotSet", 15);
        }
        if (selected == "slot16" && slot16.guiTexture.enabled == xw){
            selection.transform.position = new Vector3(slot16.transform.position.x, slot16.transform.position.y, 2);
            itemSelected.guiTexture.texture = slot16.guiTexture.texture;
            PlayerPrefs.SetFloat("slotSet", 16);
        }
        // For when the slots become 2 digits, you need to make a shorter string to allow the touching to access locked out slots.
        string name = null;
        // The number is cut off by length. slot7 has 5 characters and loses one, while slot12 has
        // 6 and loses two, so both leave "slot". Names of any other length leave name null.
        if (selected.Length == 5){
            name = selected.Substring(0, selected.Length - 1);
        }
        if (selected.Length == 6){
            name = selected.Substring(0, selected.Length - 2);
        }
        // To make sound on select happen
        if (name == "slot"){
            // The sound plays for any 5- or 6-character name starting with "slot", whether or not
            // a slot was selected above. For example, a click on a disabled slot16 still plays it.
            audio.PlayOneShot(selectSound);
        }
    }
    // For the next item of business, it uses somewhat of a similar way of checking inventory.
    // But instead of trying to check two classes, it will directly check if yoy have the item purchasable.
    public virtual void Main (){}
}
