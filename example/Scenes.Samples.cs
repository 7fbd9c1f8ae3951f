// The sample scene "Main (JS)".
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The sample scripts: a boss firing at the player, a restart button, a camera trailing
	/// the boss, three rotators, a lens flare, an effect on a card, a timed removal and an explosion.</summary>
	static void MainJS()
	{
		GameObject player = Obj("Player");
		player.transform.position = new Vector3(0, 0, 30);

		GameObject bullet = Engine.Prefab(Obj("Bullet"));
		GameObject boss = Obj("Boss", null, typeof(Renderer), typeof(Boss_js));
		boss.GetComponent<Boss_js>().bulletPrefab = bullet;
		boss.GetComponent<Boss_js>().playerTransform = player.transform;

		GameObject camera = Obj("Main Camera", null, typeof(Camera), typeof(SmoothFollow));
		camera.tag = "MainCamera";
		camera.GetComponent<SmoothFollow>().target = boss.transform;

		GameObject resetText = Obj("ResetText", null, typeof(GUIText));
		GameObject restart = Obj("Restart", null, typeof(Collider), typeof(Restart_js));
		restart.GetComponent<Restart_js>().resetText = resetText.GetComponent<GUIText>();

		Obj("RotateY", null, typeof(RotateY));
		Obj("Orbit", null, typeof(orbitScript));
		Obj("Planet", null, typeof(PlanetRotateScript));

		GameObject flare = Obj("Flare", null, typeof(LensFlare), typeof(lensFlare));
		flare.GetComponent<lensFlare>().vh = flare.GetComponent<LensFlare>();

		GameObject effect = Engine.Prefab(Obj("Sparkle"));
		GameObject card = Obj("Card", null, typeof(InstantiateOnObject));
		card.transform.position = new Vector3(5, 0, 0);
		card.GetComponent<InstantiateOnObject>().specialEffect = effect;
		card.GetComponent<InstantiateOnObject>().destroyCard = true;

		Obj("Timer", null, typeof(destroyTimer));

		GameObject blast = Obj("Explosion", null, typeof(Renderer), typeof(AudioSource), typeof(explosion));
		explosion e = blast.GetComponent<explosion>();
		e.explosion1 = new Texture("explosion1");
		e.explosion2 = new Texture("explosion2");
		e.explosion3 = new Texture("explosion3");
		e.explosionSound = new AudioClip("explosionSound");
	}
}
