// The scene table, built in code: scene files are not written, so each scene holds only the objects,
// names, tags, components and field values that the scripts look up or were wired with in the
// inspector; art is a blank placeholder. Build order is Awake order.
using System;
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		Engine.scenes.Clear();
		Add("Agreement", Agreement);
		Add("StartMenu", StartMenu);
		Add("Board", Board);
		Add("Overworld", Overworld);
		Add("menu", Menu);
		Add("playerhouse", PlayerHouse);
		Add("Main (JS)", MainJS);
		Add("Overworld2", Overworld2);
		Add("town", Town);
	}

	static void Add(string name, Action build) { Engine.scenes.Add(new System.Collections.Generic.KeyValuePair<string, Action>(name, build)); }

	/// <summary>A scene object, under parent if one is given, with those components.</summary>
	public static GameObject Obj(string name, GameObject parent = null, params Type[] components)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		foreach (Type t in components) g.AddComponent(t);
		return g;
	}

	/// <summary>An NGUI button: a collider, UIButton and the scripts it carries.</summary>
	public static GameObject Button(string name, GameObject parent, params Type[] scripts)
	{
		GameObject g = Obj(name, parent, typeof(Collider), typeof(UIButton));
		foreach (Type t in scripts) g.AddComponent(t);
		return g;
	}

	/// <summary>Scene 0: the agreement screen with its "I agree" button.</summary>
	static void Agreement()
	{
		Button("I agree", null, typeof(loaderSceneIagree));
	}
}
