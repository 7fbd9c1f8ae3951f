// The top-down 3D adventure: "menu" (holding the kept "permanentobjects" root), "playerhouse" and
// "town" (index 8, where the house door leads).
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Textures are made from a name alone, so two calls with the same name give two separate
	/// Texture objects.
	/// </summary>
	static Texture Tex(string name) { return new Texture(name); }

	static T With<T>(GameObject g) where T : Component, new() { return g.AddComponent<T>(); }

	static Collider Col(GameObject g, bool trigger)
	{
		// true makes a pass-through zone (door zones, chest, loot, sword, bolt, talk and shop
		// zones); false makes a solid body (player, door, enemies, arrow, townsperson).
		Collider c = g.AddComponent<Collider>();
		c.isTrigger = trigger;
		return c;
	}

	/// <summary>A GUI element placed at a screen fraction, 60 pixels square around it.</summary>
	static T Gui<T>(string name, GameObject parent, float x, float y) where T : GUIElement, new()
	{
		GameObject g = Obj(name, parent);
		// x and y are screen fractions from 0 to 1, and the inset below centres a 60-pixel square
		// on that point, e.g. slot1 at 0.35, 0.65.
		g.transform.position = new Vector3(x, y, 1);
		T e = g.AddComponent<T>();
		e.pixelInset = new Rect(-30, -30, 60, 60);
		return e;
	}

	static AudioSource Sound(GameObject g) { AudioSource a = g.AddComponent<AudioSource>(); a.volume = 0.3f; return a; }

	/// <summary>Main menu: two GUI buttons, a camera, and the kept root with the player, GUI and music.</summary>
	static void Menu()
	{
		// A dead zone of 0 leaves the menu camera without camerafollow; playable scenes pass 3.
		MainCamera("Main Camera", 0);
		PermanentObjects();
		Obj("menu", null, typeof(menu));
	}

	static void MainCamera(string name, float deadZone)
	{
		GameObject cam = Obj(name, null, typeof(Camera), typeof(GUILayer));
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 10, -5);
		if (deadZone > 0) With<camerafollow>(cam).deadZone = deadZone;
	}

	static void PermanentObjects()
	{
		// Built once: while a root of that name is active, a second call adds no second player,
		// GUI or music.
		if (GameObject.Find("permanentobjects") != null) return;
		GameObject root = Obj("permanentobjects", null, typeof(permanentobjectmanager));

		// GUI first: the player's scripts look up its objects when they are enabled.
		GameObject gui = Obj("GUI", root);
		GameObject inv = Obj("inventory", gui);
		Sound(inv);
		inventory invScript = With<inventory>(inv);
		invScript.selectSound = new AudioClip("select");
		invScript.selection = Gui<GUITexture>("selection", inv, 0.35f, 0.65f);
		// The selection marker's inset is zeroed after Gui gave it the 60-pixel square.
		invScript.selection.pixelInset = new Rect(0, 0, 0, 0);
		string[] items = { "sword", "bow", "wand", "potion" };
		for (int i = 1; i <= 16; i++)
		{
			// Sixteen slots in a 4-by-4 grid from 0.35, 0.65, stepping 0.1 right and 0.1 down; for
			// slot6, (6-1)%4=1 and (6-1)/4=1 give 0.45, 0.55.
			GUITexture slot = Gui<GUITexture>("slot" + i, inv, 0.35f + 0.1f * ((i - 1) % 4), 0.65f - 0.1f * ((i - 1) / 4));
			// Only slots 1 to 4 hold an item (sword, bow, wand, potion); the rest get no texture
			// and an empty itemId.
			slot.texture = i <= items.Length ? Tex(items[i - 1] + "icon") : null;
			With<slotmanager>(slot.gameObject).itemId = i <= items.Length ? items[i - 1] : "";
			// inventory's slot1 to slot16 fields are filled by name; GetField returns null for a
			// name the type lacks, and SetValue would then throw.
			typeof(inventory).GetField("slot" + i).SetValue(invScript, slot);
		}
		Gui<GUITexture>("itemselected", gui, 0.9f, 0.9f);

		GUITexture talkbg = Gui<GUITexture>("talkbg", gui, 0.5f, 0.15f);
		talkbg.enabled = false;
		Sound(talkbg.gameObject);
		talkmanager talk = With<talkmanager>(talkbg.gameObject);
		talk.talkSound = new AudioClip("talk");
		// Four dialog lines stacked 0.04 apart inside the talk box, which starts disabled.
		talk.line1GUI = Gui<GUIText>("line1", talkbg.gameObject, 0.2f, 0.2f);
		talk.line2GUI = Gui<GUIText>("line2", talkbg.gameObject, 0.2f, 0.16f);
		talk.line3GUI = Gui<GUIText>("line3", talkbg.gameObject, 0.2f, 0.12f);
		talk.line4GUI = Gui<GUIText>("line4", talkbg.gameObject, 0.2f, 0.08f);

		GameObject hearts = Obj("hearts", gui);
		GUITexture heart1 = Gui<GUITexture>("heart1", hearts, 0.05f, 0.95f);
		GUITexture heart2 = Gui<GUITexture>("heart2", hearts, 0.1f, 0.95f);
		GUITexture heart3 = Gui<GUITexture>("heart3", hearts, 0.15f, 0.95f);
		GameObject moneygui = Gui<GUITexture>("moneygui", gui, 0.05f, 0.88f).gameObject;
		Gui<GUIText>("moneytext", moneygui, 0.1f, 0.88f);
		GUIText died = Gui<GUIText>("youdiedtext", gui, 0.5f, 0.5f);
		died.text = "you died";
		died.enabled = false;

		GameObject player = Obj("Player", root, typeof(Rigidbody), typeof(Renderer));
		player.tag = "Player";
		// Position and rotation are local, so they place the player relative to the kept root.
		player.transform.localPosition = new Vector3(0, 0.5f, 0);
		player.transform.localRotation = Quaternion.Euler(-90, 180, 0);
		Col(player, false);
		Sound(player);
		playercontrols controls = With<playercontrols>(player);
		playeranimation anim = With<playeranimation>(player);
		playerweapons weapons = With<playerweapons>(player);
		playerhealth health = With<playerhealth>(player);
		playercurrency money = With<playercurrency>(player);
		// Sixteen animation fields (four idle, eight walk, four attack), each filled by name with
		// a texture named after it, e.g. player left1.
		foreach (string f in new[] { "idleLeft", "idleRight", "idleUp", "idleDown", "left1", "left2", "right1", "right2", "up1", "up2", "down1", "down2", "attackLeft", "attackRight", "attackUp", "attackDown" })
			typeof(playeranimation).GetField(f).SetValue(anim, Tex("player " + f));
		// The scripts get each other's references directly: animation and weapons point at each
		// other, and weapons also point at controls.
		anim.weaponScript = weapons;
		weapons.animScript = anim;
		weapons.controlScript = controls;
		weapons.swordSound = new AudioClip("swordSound");
		weapons.bowSound = new AudioClip("bowSound");
		weapons.magicSound = new AudioClip("magicSound");
		health.heart1 = heart1; health.heart2 = heart2; health.heart3 = heart3;
		health.whole = Tex("heart whole"); health.half = Tex("heart half"); health.empty = Tex("heart empty");
		health.hurtSound = new AudioClip("hurtSound"); health.heartSound = new AudioClip("heartSound");
		money.purchaseSound = new AudioClip("purchaseSound"); money.gemSound = new AudioClip("gemSound");

		GameObject swordObj = Obj("sword", player, typeof(Renderer), typeof(sword));
		swordObj.tag = "weapon";
		Col(swordObj, true);
		// The sword is a trigger child of the player and stays active; the bow and wand below
		// start inactive.
		weapons.sword = swordObj;

		// Built unparented and made into a prefab for the bow's arrow field; unlike the magic
		// bolt, its collider is solid.
		GameObject arrow = Obj("arrow", null, typeof(Rigidbody), typeof(Renderer));
		arrow.tag = "weapon";
		Col(arrow, false);
		Arrow arrowScript = With<Arrow>(arrow);
		arrowScript.arrow1 = Tex("arrow1"); arrowScript.arrow2 = Tex("arrow2"); arrowScript.arrow3 = Tex("arrow3");
		GameObject bowObj = Obj("bow", player, typeof(Renderer));
		bow bowScript = With<bow>(bowObj);
		bowScript.bow1 = Tex("bow1"); bowScript.bow2 = Tex("bow2");
		bowScript.arrow = Engine.Prefab(arrow);
		bowObj.SetActive(false);
		weapons.bow = bowObj;

		GameObject bolt = Obj("magic", null, typeof(Rigidbody), typeof(Renderer), typeof(magic));
		bolt.tag = "weapon";
		Col(bolt, true);
		GameObject wandObj = Obj("wand", player, typeof(Renderer));
		With<Wand>(wandObj).magic = Engine.Prefab(bolt);
		wandObj.SetActive(false);
		weapons.wand = wandObj;

		GameObject music = Obj("musicmanager", root);
		Sound(music);
		musicmanager mm = With<musicmanager>(music);
		mm.song1 = new AudioClip("song1");
		mm.song2 = new AudioClip("song2");
	}

	/// <summary>What every playable scene holds: the kept root when none came along, camera, fader, its song.</summary>
	static void SceneBasics(int song)
	{
		// Reuses the kept root when one is active, else builds it, so a playable scene also works
		// when loaded first.
		PermanentObjects();
		MainCamera("Main Camera", 3);
		GameObject fade = Obj("fader", null);
		fade.AddComponent<GUITexture>().texture = Tex("black");
		With<fader>(fade);
		// songNumber picks the scene's song: 1 in the house, 2 in town.
		With<setsong>(Obj("setsong")).songNumber = song;
	}

	static void Door(string name, Vector3 at, string scene, float x, float z)
	{
		// A door is a solid body with a trigger child at the same spot that carries the door
		// animation; doormanager holds the target scene and the teleport x and z, e.g. the house
		// door names town with 0, 4, and the town door names playerhouse with 0, -4.
		GameObject door = Obj(name, null, typeof(Renderer));
		door.transform.position = at;
		Col(door, false);
		doormanager dm = With<doormanager>(door);
		dm.sceneName = scene; dm.teleportX = x; dm.teleportZ = z;
		GameObject zone = Obj(name + "zone", door);
		zone.transform.localPosition = Vector3.zero;
		Col(zone, true);
		Sound(zone);
		dooranimation da = With<dooranimation>(zone);
		da.closedDoor = Tex("door closed"); da.openDoor = Tex("door open"); da.doorSound = new AudioClip("doorSound");
	}

	static GameObject Loot(string name, System.Type script)
	{
		GameObject g = Obj(name, null, typeof(Rigidbody), typeof(Renderer), script);
		// The tag is the loot's own name, gem or heart.
		g.tag = name;
		// Drag ends the Start scatter within 3.4 units, inside the 4-unit pull to the player.
		g.GetComponent<Rigidbody>().drag = 5;
		Col(g, true);
		// Callers keep the returned prefab and hand it to chests and enemies as their gem or
		// heart.
		return Engine.Prefab(g);
	}

	static GameObject Explosion()
	{
		// Each call makes a fresh explosion prefab with three frames and a sound.
		GameObject g = Obj("explosion", null, typeof(Renderer));
		Sound(g);
		explosion e = With<explosion>(g);
		e.explosion1 = Tex("explosion1"); e.explosion2 = Tex("explosion2"); e.explosion3 = Tex("explosion3");
		e.explosionSound = new AudioClip("explosionSound");
		return Engine.Prefab(g);
	}

	/// <summary>The player's house: a chest, a table, a stone monster statue and the door out to town.</summary>
	static void PlayerHouse()
	{
		SceneBasics(1);
		// The house builds its own gem and heart prefabs; the town builds a separate set.
		GameObject gem = Loot("gem", typeof(gem)), heart = Loot("heart", typeof(heart));

		GameObject table = Obj("table", Obj("furniture"), typeof(Renderer), typeof(yposition));
		table.transform.position = new Vector3(3, 0, 1000);
		// The statue gets the same loot prefabs as the chest, plus a fresh explosion.
		StoneMonster(new Vector3(6, 0.5f, 3), heart, gem, Explosion());

		GameObject box = Obj("chest", null, typeof(Renderer));
		box.transform.position = new Vector3(-3, 0.5f, 2);
		GameObject zone = Obj("chestzone", box);
		zone.transform.localPosition = Vector3.zero;
		// The chest's trigger zone carries the npc tag, as do the townsperson's talk zone and the
		// shop items.
		zone.tag = "npc";
		Col(zone, true);
		chest c = With<chest>(zone);
		c.chestId = "housechest";
		// The contents are set to two gems and one heart, under the chestId housechest.
		c.treasure1 = gem; c.t1Quantity = 2;
		c.treasure2 = heart; c.t2Quantity = 1;
		c.chestOpen = Tex("chest open"); c.chestClosed = Tex("chest closed");

		Door("door", new Vector3(0, 0.5f, -6), "town", 0, 4);
	}

	/// <summary>Outside: enemies with their loot, the blacksmith's shop, a townsperson and the door home.</summary>
	static void Town()
	{
		SceneBasics(2);
		// One set of loot and explosion prefabs is shared by every enemy in town.
		GameObject gem = Loot("gem", typeof(gem)), heart = Loot("heart", typeof(heart)), boom = Explosion();

		StoneMonster(new Vector3(8, 0.5f, 4), heart, gem, boom);

		// Enemy gives the body, tag, collider and sound; each kind then adds its own script with
		// frames, hurt sound and drops.
		bat b = With<bat>(Enemy("bat", new Vector3(-10, 0.5f, 8)));
		b.bat1 = Tex("bat1"); b.bat2 = Tex("bat2");
		b.hurtSound = new AudioClip("batHurt"); b.heart = heart; b.gem = gem; b.explosion = boom;

		blob bl = With<blob>(Enemy("blob", new Vector3(12, 0.5f, -6)));
		bl.blob1 = Tex("blob1"); bl.blob2 = Tex("blob2"); bl.blob3 = Tex("blob3");
		bl.hurtSound = new AudioClip("blobHurt"); bl.heart = heart; bl.gem = gem; bl.explosion = boom;

		blacksmith smith = With<blacksmith>(Obj("blacksmith", null, typeof(Renderer)));
		smith.blacksmith1 = Tex("blacksmith1"); smith.blacksmith2 = Tex("blacksmith2");
		// Bow and wand cost 10 with singlePurchase true; the potion costs 5 with singlePurchase
		// false.
		ShopItem("shopbow", "bow", 10, true, new Vector3(-6, 0.5f, 10));
		ShopItem("shopwand", "wand", 10, true, new Vector3(-4, 0.5f, 10));
		ShopItem("shoppotion", "potion", 5, false, new Vector3(-2, 0.5f, 10));

		GameObject npc = Obj("townsperson", null, typeof(Rigidbody), typeof(Renderer));
		npc.transform.position = new Vector3(-6, 0.5f, 5);
		Col(npc, false);
		npcbehavior nb = With<npcbehavior>(npc);
		// Twelve walking and idle frames with no attack set, filled by name as for the player.
		foreach (string f in new[] { "idleLeft", "idleRight", "idleUp", "idleDown", "left1", "left2", "right1", "right2", "up1", "up2", "down1", "down2" })
			typeof(npcbehavior).GetField(f).SetValue(nb, Tex("townsperson " + f));
		GameObject talkzone = Obj("talkzone", npc);
		talkzone.transform.localPosition = Vector3.zero;
		talkzone.tag = "npc";
		Col(talkzone, true);
		npctalk nt = With<npctalk>(talkzone);
		nt.line1 = "Welcome to town!";
		nt.line2 = "The blacksmith sells";
		nt.line3 = "bows, wands and potions.";
		nt.line4 = "Mind the monsters.";

		Door("door", new Vector3(0, 0.5f, 6), "playerhouse", 0, -4);
	}

	/// <summary>A stone monster: asleep (kinematic) until the player or a weapon touches it.</summary>
	static void StoneMonster(Vector3 at, GameObject heart, GameObject gem, GameObject boom)
	{
		GameObject stone = Enemy("stonemonster", at);
		stone.GetComponent<Rigidbody>().isKinematic = true;
		stonemonster sm = With<stonemonster>(stone);
		foreach (string f in new[] { "right1", "right2", "idleRight", "left1", "left2", "idleLeft", "up1", "up2", "idleUp", "down1", "down2", "idleDown" })
			typeof(stonemonster).GetField(f).SetValue(sm, Tex("stone " + f));
		sm.hurtSound = new AudioClip("stoneHurt"); sm.heart = heart; sm.gem = gem; sm.explosion = boom;
	}

	static GameObject Enemy(string name, Vector3 at)
	{
		GameObject g = Obj(name, null, typeof(Rigidbody), typeof(Renderer));
		// Every enemy shares the enemy tag, a solid collider and a sound source, before its own
		// script is added.
		g.tag = "enemy";
		g.transform.position = at;
		Col(g, false);
		Sound(g);
		return g;
	}

	static void ShopItem(string name, string item, int price, bool single, Vector3 at)
	{
		GameObject g = Obj(name, null, typeof(Renderer));
		g.transform.position = at;
		g.tag = "npc";
		Col(g, true);
		itemforpurchase p = With<itemforpurchase>(g);
		p.itemId = item; p.price = price; p.quantity = 1; p.singlePurchase = single;
		// The price label is unparented and placed by the item's x: at.x / 20 + 0.5 gives 0.2, 0.3
		// and 0.4 for the bow, wand and potion at -6, -4 and -2, all at height 0.6.
		p.priceText = Gui<GUIText>(name + "price", null, at.x / 20 + 0.5f, 0.6f).gameObject;
	}
}
