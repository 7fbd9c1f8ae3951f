/*
 * Drives the adventure game's menu, house and town scenes through Play's scripted steps and checks
 * the outcome through objects found by name and through PlayerPrefs, which keeps its values in a
 * file the game scripts also read. Begin and ToTown bring the game to the house or the town,
 * Strike lands one sword swing, Shown reads a sprite's current texture and Health reads the saved
 * health. Each test starts a scene through Play.Start, directly or through Begin, and ends by
 * asserting that Engine.errors stayed empty. Prefs set before Host.Start are expected to reach the
 * scene it opens.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AdventureTests
{
	// From the main menu's upper button into the player's house.
	static void Begin() { Play.Start("menu"); Play.Do("gui 500 380", "wait 0.1"); }

	// Through the house door into town.
	static void ToTown() { Play.Do("touch Player door", "wait 0.4"); }

	/// <summary>
	/// Health is saved as a float; the cast truncates it, so a stored 5.5 would read as 5.
	/// </summary>
	static int Health() { return (int)PlayerPrefs.GetFloat("playerHealth"); }

	/// <summary>
	/// Tests compare this texture's name to check animation frames and sprite states such as an
	/// open chest or door.
	/// </summary>
	static Texture Shown(string name) { return Play.Get<Renderer>(name).material.mainTexture; }

	[Fact]
	public void MenuButtonsStartOrResetStart()
	{
		Play.Start("menu");
		// Money is set while the menu is already up, so only the scene reached through a button
		// can show it.
		PlayerPrefs.SetFloat("money", 7);
		Play.Do("gui 500 380");
		Assert.Equal("playerhouse", Application.loadedLevelName);
		// The upper button keeps saved progress, so the 7 shows on the money text.
		Assert.Equal("7", Play.Get<GUIText>("moneytext").text);
		// The menu is opened again with the 7 still stored, so a 0 after the lower button can only
		// come from that button starting over.
		Host.Start("menu");
		Play.Do("gui 500 530");
		Assert.Equal("playerhouse", Application.loadedLevelName);
		Assert.Equal("0", Play.Get<GUIText>("moneytext").text);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void RootKeptAndHiddenOnlyOnTheMenu()
	{
		Play.Start("menu");
		// On the menu the kept root is found but its Player is not, which is what hidden means
		// here.
		Assert.NotNull(GameObject.Find("permanentobjects"));
		Assert.Null(GameObject.Find("Player"));
		Play.Do("gui 500 380");
		GameObject player = GameObject.Find("permanentobjects/Player");
		Assert.NotNull(player);
		ToTown();
		Assert.Equal("town", Application.loadedLevelName);
		// The same instance after the scene change shows the player is carried across scenes, not
		// created again.
		Assert.Same(player, GameObject.Find("permanentobjects/Player"));
		Assert.NotNull(GameObject.Find("permanentobjects/GUI"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void PlayerWalksAndAnimates()
	{
		Begin();
		Play.Do("key d 10");
		Rigidbody body = Play.Get<Rigidbody>("Player");
		// Walking speed is 6, and 1.2 is the distance at that speed over 0.2 seconds.
		Assert.Equal(6, body.velocity.x, 3);
		Assert.Equal(1.2f, body.transform.position.x, 3);
		Assert.Equal("player idleRight", Shown("Player").name);
		Play.Do("wait 0.1");
		// Releasing the key stops the body within the 0.1-second wait, with no sliding.
		Assert.Equal(Vector3.zero, body.velocity);
		// Holding a and w together moves diagonally; 0.7071063 is about 1/√2, so each axis gets 6
		// × 0.707 ≈ 4.24 and the diagonal speed stays 6.
		Engine.HoldKey("a", 5);
		Engine.HoldKey("w", 5);
		Play.Do("wait 0.1");
		Assert.Equal(-6 * 0.7071063f, body.velocity.x, 3);
		Assert.Equal(6 * 0.7071063f, body.velocity.z, 3);
		Play.Do("key s 3");
		Assert.StartsWith("player down", Shown("Player").name);
		Play.Do("key space");
		// Facing down, the swung sword sits 1.375 units toward −z from the player.
		Assert.Equal(body.transform.position.z - 1.375f, Play.Get<Transform>("sword").position.z, 3);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void InventoryOpensSelectsAndCloses()
	{
		Play.Start("menu");
		PlayerPrefs.SetFloat("bow", 1);
		Play.Do("gui 500 380", "key e");
		Assert.NotNull(GameObject.Find("GUI/inventory"));
		// Slot 2 lights because the bow is owned; slot 3 stays dark because nothing fills it.
		Assert.True(Play.Get<GUITexture>("slot2").enabled);
		Assert.False(Play.Get<GUITexture>("slot3").enabled);
		Play.Do("key d");
		// One press of d moves the selection from slot 1 to slot 2, saves that as slotSet and
		// shows the bow icon.
		Assert.Equal(2, PlayerPrefs.GetFloat("slotSet"));
		Assert.Equal("bowicon", Play.Get<GUITexture>("itemselected").texture.name);
		Assert.Equal(Play.Get<Transform>("slot2").position.x, Play.Get<Transform>("selection").position.x);
		// A click at (358, 269) in GUI coordinates, y down, lands on slot 1 and selects it.
		Play.Do("gui 358 269");
		Assert.Equal(1, PlayerPrefs.GetFloat("slotSet"));
		Play.Do("key s 5");
		// While the inventory is open, the walking keys leave the player still.
		Assert.Equal(Vector3.zero, Play.Get<Rigidbody>("Player").velocity);
		Play.Do("key e");
		Assert.Null(GameObject.Find("GUI/inventory"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void SwordBowWandAndPotionEachWork()
	{
		// A saved game continued: the slot is already chosen, bow, wand and a potion are owned.
		Play.Start("menu");
		PlayerPrefs.SetFloat("bow", 1);
		PlayerPrefs.SetFloat("wand", 1);
		PlayerPrefs.SetFloat("potion", 1);
		// The menu is opened again so it reads the owned items set above as a saved game.
		Host.Start("menu");
		Play.Do("gui 500 380");
		ToTown();
		// One contact that ends at once costs one point: health goes from 6 to 5.
		Play.Do("touch Player stonemonster", "part Player stonemonster");
		Assert.Equal(5, Health());
		// Open, move three slots right to the potion, close and use it: health returns to 6, the
		// potion count drops to 0 and the selected icon clears.
		Play.Do("key e", "key d", "key d", "key d", "key e", "key space", "wait 0.3");
		Assert.Equal(6, Health());
		Assert.Equal(0, PlayerPrefs.GetFloat("potion"));
		Assert.Null(Play.Get<GUITexture>("itemselected").texture);
		// Two slots left is the bow again; the shot arrow is then made to hit the bat.
		Play.Do("key e", "key a", "key a", "key e", "key space", "wait 0.2");
		Play.Do("touch arrow(Clone) bat");
		// The arrow takes the bat from 2 to 1.
		Assert.Equal(1, Play.Get<bat>("bat").health);
		// One slot right of the bow is the wand, whose magic shot flies off with a nonzero
		// velocity.
		Play.Do("wait 0.1", "key e", "key d", "key e", "key space");
		Assert.NotEqual(Vector3.zero, Play.Get<Rigidbody>("magic(Clone)").velocity);
		Play.Do("touch magic(Clone) blob");
		Assert.Equal(1, Play.Get<blob>("blob").health);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void EnemyHurtsAndAHeartHeals()
	{
		Begin();
		// Staying in contact for 0.4 seconds costs two points, 6 down to 4, so the damage repeats
		// while contact lasts.
		Play.Do("touch Player stonemonster", "wait 0.4", "part Player stonemonster");
		Assert.Equal(4, Health());
		Assert.Equal("heart empty", Play.Get<GUITexture>("heart3").texture.name);
		// The chest's loot includes a heart, and picking it up brings health back to 6.
		Play.Do("touch Player chestzone", "key e", "touch Player heart(Clone)");
		Assert.Equal(6, Health());
		Assert.Equal("heart whole", Play.Get<GUITexture>("heart3").texture.name);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void DeathFadesAndComesBackHome()
	{
		Begin();
		ToTown();
		// Two seconds of contact drains health; 0.6 seconds after parting, the death text and
		// fader are showing.
		Play.Do("touch Player stonemonster", "wait 2", "part Player stonemonster", "wait 0.6");
		Assert.True(Play.Get<GUIText>("youdiedtext").enabled);
		Assert.True(Play.Get<GUITexture>("fader").enabled);
		// Two seconds later the player is back home at (−2.5, 3.5) with health 6, and walking
		// answers again at speed 6.
		Play.Do("wait 2");
		Assert.Equal("playerhouse", Application.loadedLevelName);
		Assert.False(Play.Get<GUIText>("youdiedtext").enabled);
		Assert.Equal(6, Health());
		Assert.Equal(-2.5f, Play.Get<Transform>("Player").position.x);
		Assert.Equal(3.5f, Play.Get<Transform>("Player").position.z);
		Play.Do("key d 5");
		Assert.Equal(6, Play.Get<Rigidbody>("Player").velocity.x, 3);
		Assert.Empty(Engine.errors);
	}

	// One sword swing that lands on the target.
	static void Strike(string target) { Play.Do("key space", "touch sword " + target, "part sword " + target, "wait 0.3"); }

	[Fact]
	public void EnemiesWakeChaseHopFlashAndDropLoot()
	{
		Begin();
		ToTown();
		// Before the player comes near, the bat already moves in +x and the blob has left its
		// placed spot at (12, 0.5, −6).
		Assert.True(Play.Get<Rigidbody>("bat").velocity.x > 0);
		Assert.NotEqual(new Vector3(12, 0.5f, -6), Play.Get<Transform>("blob").position);
		Play.Do("touch Player stonemonster", "wait 0.6", "part Player stonemonster");
		stonemonster stone = Play.Get<stonemonster>("stonemonster");
		// Once woken, the stone monster chases toward −x.
		Assert.True(stone.rigidbody.velocity.x < 0);
		Play.Do("key space", "touch sword stonemonster");
		// The first hit takes health from 4 to 3, drops the green channel to 0.5 for a flash and
		// throws the monster back faster than 11 in +x.
		Assert.Equal(3, stone.health);
		Assert.Equal(0.5f, stone.renderer.material.color.g);
		Assert.True(stone.rigidbody.velocity.x > 11);
		Play.Do("part sword stonemonster", "wait 0.3");
		// Three more strikes take the remaining 3 points, and the monster is gone.
		Strike("stonemonster"); Strike("stonemonster"); Strike("stonemonster");
		Assert.Null(GameObject.Find("stonemonster"));
		Strike("blob"); Strike("blob");
		Assert.Null(GameObject.Find("blob"));
		// The two kills dropped two loot items between them.
		Assert.Equal(2, Engine.Objects().Count(g => g.name == "gem(Clone)" || g.name == "heart(Clone)"));
		Strike("bat");
		// The bat is still alive after one strike; the second hit leaves an explosion that is gone
		// 0.3 seconds later.
		Play.Do("key space", "touch sword bat", "wait 0.1");
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
		Play.Do("wait 0.3");
		Assert.Null(GameObject.Find("explosion(Clone)"));
		// Touching each remaining clone picks it up, so none should be left.
		foreach (GameObject loot in Engine.Objects().Where(g => g.name.EndsWith("(Clone)")).ToList())
			Play.Do("touch Player " + loot.name);
		Assert.Empty(Engine.Objects().Where(g => g.name.EndsWith("(Clone)")));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void OneSwingHitsOnce()
	{
		Begin();
		ToTown();
		// One swing touches the bat twice and the blob once, yet the bat loses a single point and
		// the blob none: a swing hurts only its first target, once.
		Play.Do("key space", "touch sword bat", "part sword bat", "touch sword bat", "touch sword blob", "wait 0.3");
		Assert.Equal(1, Play.Get<bat>("bat").health);
		Assert.Equal(2, Play.Get<blob>("blob").health);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void GemsScatterFlyToThePlayerAndPay()
	{
		Begin();
		Play.Do("key a 10", "touch Player chestzone", "key e", "wait 0.02");
		// Right after the chest opens, the gems burst out with nonzero velocity.
		Assert.NotEqual(Vector3.zero, Play.Get<Rigidbody>("gem(Clone)").velocity);
		Play.Do("wait 2");
		Vector3 player = Play.Get<Transform>("Player").position;
		// After two seconds every clone has gathered within 0.5 units of the player.
		Assert.All(Engine.Objects().Where(g => g.name.EndsWith("(Clone)")), g => Assert.True((g.transform.position - player).magnitude < 0.5f));
		Play.Do("touch Player gem(Clone)");
		// One gem is worth 5 money, shown on the money text too.
		Assert.Equal(5, PlayerPrefs.GetFloat("money"));
		Assert.Equal("5", Play.Get<GUIText>("moneytext").text);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ChestOpensOnce()
	{
		Begin();
		Play.Do("touch Player chestzone", "key e");
		// The chest yields three items, marks itself opened in housechest, and a second press 0.6
		// seconds later adds nothing.
		Assert.Equal(3, Engine.Objects().Count(g => g.name == "gem(Clone)" || g.name == "heart(Clone)"));
		Assert.Equal("chest open", Shown("chest").name);
		Assert.Equal(1, PlayerPrefs.GetFloat("housechest"));
		Play.Do("wait 0.6", "key e");
		Assert.Equal(3, Engine.Objects().Count(g => g.name == "gem(Clone)" || g.name == "heart(Clone)"));
		ToTown();
		// After going to town and back, the chest is still drawn open, read from the saved flag.
		Play.Do("touch Player door", "wait 0.4");
		Assert.Equal("chest open", Shown("chest").name);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ShopSellsForGemMoney()
	{
		Begin();
		Play.Do("touch Player chestzone", "key e", "touch Player gem(Clone)");
		Play.Do("touch Player gem(Clone)", "part Player chestzone");
		// Two gems at 5 each make 10 money.
		Assert.Equal(10, PlayerPrefs.GetFloat("money"));
		ToTown();
		GUIText price = Play.Get<GUIText>("shopbowprice");
		Assert.Equal("10", price.text);
		// Buying removes the shop bow, records it as owned and spends the 10; the same e press
		// opens no inventory.
		Play.Do("touch Player shopbow", "key e");
		Assert.Null(GameObject.Find("shopbow"));
		Assert.Equal(1, PlayerPrefs.GetFloat("bow"));
		Assert.Equal("0", Play.Get<GUIText>("moneytext").text);
		Assert.Null(GameObject.Find("GUI/inventory"));
		price = Play.Get<GUIText>("shoppotionprice");
		// The price text is blanked first, so the 5 asserted below shows the refused purchase at 0
		// money writes it back.
		price.text = "";
		Play.Do("touch Player shoppotion", "key e");
		Assert.Equal(0, PlayerPrefs.GetFloat("potion"));
		Assert.Equal("5", price.text);
		// Away from the shop, e opens the inventory again, where the bow now lights slot 2.
		Play.Do("part Player shoppotion", "wait 0.3", "key e");
		Assert.True(Play.Get<GUITexture>("slot2").enabled);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TownspersonTalksTypingEveryLine()
	{
		Begin();
		ToTown();
		Transform npc = Play.Get<Transform>("townsperson");
		// The townsperson has wandered from its placed spot at (−6, 0.5, 5) before being spoken
		// to.
		Assert.NotEqual(new Vector3(-6, 0.5f, 5), npc.position);
		Play.Do("touch Player talkzone", "key e", "wait 0.1");
		// Starting the talk leaves the player more than 4 units to the right of the townsperson,
		// who turns to face right.
		Assert.True(Play.Get<Transform>("Player").position.x - npc.position.x > 4);
		Assert.Equal("townsperson idleRight", Shown("townsperson").name);
		Assert.True(Play.Get<GUITexture>("talkbg").enabled);
		Assert.Null(GameObject.Find("GUI/inventory"));
		Vector3 at = npc.position;
		// During the talk walking does nothing and the townsperson stays put; 4.5 seconds are
		// enough to type all four lines.
		Play.Do("key d 10", "wait 4.5");
		Assert.Equal(at, npc.position);
		// The player is still at x 0, z 4, the same spot the door test expects on arrival in town.
		Assert.Equal(new Vector3(0, Play.Get<Transform>("Player").position.y, 4), Play.Get<Transform>("Player").position);
		Assert.Equal("Welcome to town!", Play.Get<GUIText>("line1").text);
		Assert.Equal("The blacksmith sells", Play.Get<GUIText>("line2").text);
		Assert.Equal("bows, wands and potions.", Play.Get<GUIText>("line3").text);
		Assert.Equal("Mind the monsters.", Play.Get<GUIText>("line4").text);
		Play.Do("key e");
		Assert.False(Play.Get<GUITexture>("talkbg").enabled);
		// Ending the talk hides the box and leaves the line texts null.
		Assert.Null(Play.Get<GUIText>("line1").text);
		Play.Do("key d 5");
		Assert.Equal(6, Play.Get<Rigidbody>("Player").velocity.x, 3);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void DoorOpensFadesAndLeadsOut()
	{
		Begin();
		Play.Do("touch Player doorzone");
		Assert.Equal("door open", Shown("door").name);
		Play.Do("part Player doorzone");
		Assert.Equal("door closed", Shown("door").name);
		// The door zone plays one sound on entering and one on leaving.
		Assert.Equal(2, Play.Get<AudioSource>("doorzone").played.Count);
		Play.Do("wait 1", "touch Player door", "wait 0.1");
		Assert.True(Play.Get<GUITexture>("fader").enabled);
		// A tenth of a second after touching the door, the fader is on with alpha above 0.1; by
		// 0.3 seconds the town has loaded.
		Assert.True(Play.Get<GUITexture>("fader").color.a > 0.1f);
		Play.Do("wait 0.2");
		Assert.Equal("town", Application.loadedLevelName);
		Transform player = Play.Get<Transform>("Player");
		Assert.Equal(0, player.position.x);
		Assert.Equal(4, player.position.z);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void FaderFadesIn()
	{
		Begin();
		GUITexture fade = Play.Get<GUITexture>("fader");
		Assert.True(fade.enabled);
		// Begin waits 0.1 seconds, so the fade-in is caught midway, alpha between 0 and 0.5.
		Assert.True(fade.color.a < 0.5f && fade.color.a > 0);
		Play.Do("wait 1");
		// Within a second the fade ends fully clear and the fader switches off.
		Assert.False(fade.enabled);
		Assert.Equal(0, fade.color.a);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void MusicChangesWithTheScene()
	{
		Begin();
		AudioSource music = Play.Get<AudioSource>("musicmanager");
		Assert.Equal(new[] { "song1" }, music.played);
		ToTown();
		Play.Do("touch Player door", "wait 0.4");
		Assert.Equal("playerhouse", Application.loadedLevelName);
		// House, town, house: each scene change starts its scene's song.
		Assert.Equal(new[] { "song1", "song2", "song1" }, music.played);
		Play.Do("touch Player stonemonster", "wait 2", "part Player stonemonster", "wait 3");
		// Dying in the house and coming back there starts no new song.
		Assert.Equal(new[] { "song1", "song2", "song1" }, music.played);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void CameraFollowsPropsSitByDepthBlacksmithIdles()
	{
		Begin();
		// The table sits at height 0.4.
		Assert.Equal(0.4f, Play.Get<Transform>("table").position.y, 4);
		Play.Do("key d 50", "wait 0.04");
		// The camera follows 3 units behind the player on x.
		Assert.Equal(Play.Get<Transform>("Player").position.x - 3, Play.Get<Transform>("Main Camera").position.x, 3);
		ToTown();
		Assert.Equal("blacksmith1", Shown("blacksmith").name);
		Play.Do("wait 0.5");
		// Within half a second the blacksmith's idle frame changes from blacksmith1 to
		// blacksmith2.
		Assert.Equal("blacksmith2", Shown("blacksmith").name);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void HouseAndTownStartByThemselves()
	{
		// Each scene is opened directly, not from the menu; after one trip through the door there
		// must be exactly one Player and two songs played.
		foreach (string scene in new[] { "playerhouse", "town" })
		{
			Play.Start(scene);
			Play.Do("touch Player door", "wait 0.4");
			Assert.Single(Engine.Objects(), g => g.name == "Player");
			Assert.Equal(2, Play.Get<AudioSource>("musicmanager").played.Count);
			Assert.Empty(Engine.errors);
		}
	}

	[Fact]
	public void Rules_BumpedTownspersonStopsAndSleepingStoneIgnoresHits()
	{
		Begin();
		ToTown();
		// A bumped townsperson halts and takes a drag of 100.
		Play.Do("touch Player townsperson", "wait 0.1");
		Assert.Equal(Vector3.zero, Play.Get<Rigidbody>("townsperson").velocity);
		Assert.Equal(100, Play.Get<Rigidbody>("townsperson").drag);
		// A hit on the sleeping stone monster leaves its health at 4 while its body stays
		// kinematic.
		Play.Do("key space", "touch sword stonemonster", "wait 0.1");
		Assert.Equal(4, Play.Get<stonemonster>("stonemonster").health);
		Assert.True(Play.Get<Rigidbody>("stonemonster").isKinematic);
		Play.Do("wait 0.5");
		// Half a second later the stone monster is no longer kinematic.
		Assert.False(Play.Get<Rigidbody>("stonemonster").isKinematic);
		Assert.Empty(Engine.errors);
	}
}
