// The host's commands: what a player does, typed (click, gui, key, axis, touch, part, wait, show).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	/// <summary>Sets up the scene table and loads the scene, by build index or name.</summary>
	public static bool Start(string scene)
	{
		Engine.Reset();
		Scenes.Register();
		int index;
		// A numeric argument is used as the index directly; other text is looked up by key, and
		// FindIndex gives -1 on a miss, which the range check below rejects.
		if (!int.TryParse(scene, out index)) index = Engine.scenes.FindIndex(s => s.Key == scene);
		if (index < 0 || index >= Engine.scenes.Count)
		{
			Console.WriteLine("no scene " + scene + "; scenes: " + string.Join(", ", Engine.scenes.Select((s, i) => i + " " + s.Key)));
			return false;
		}
		Engine.Load(index);
		Engine.Frame();
		return true;
	}

	static List<string> Words(string line)
	{
		List<string> words = new List<string>();
		// A double-quoted run becomes one word without its quotes, and anything else splits at
		// whitespace: click "Main Camera" gives click and Main Camera.
		foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(line, "\"([^\"]*)\"|(\\S+)"))
			words.Add(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value);
		return words;
	}

	static GameObject Named(string name)
	{
		// Find sees only active objects and reads a name with a slash as a hierarchy path; the
		// miss is printed here, so callers just stop on null.
		GameObject g = GameObject.Find(name);
		if (g == null) Console.WriteLine("no active object " + name);
		return g;
	}

	/// <summary>
	/// Invariant culture, so 0.5 parses the same on every locale; bad text throws FormatException,
	/// which Execute reports as a bad command.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>Carries out one command line; a bad one prints a line saying so.</summary>
	public static void Execute(string line)
	{
		List<string> w = Words(line);
		if (w.Count == 0 || w[0].StartsWith("#")) return;
		// The text after the command word, trimmed and without outer quotes, so object names with
		// spaces work quoted or not.
		string rest = w.Count > 1 ? line.Trim().Substring(w[0].Length).Trim().Trim('"') : "";
		GameObject a, b;
		try
		{
			switch (w[0])
			{
				case "click":
					if ((a = Named(rest)) == null) return;
					if (!Engine.Click(a)) Console.WriteLine(rest + " takes no click (no enabled collider)");
					Engine.Frame();
					return;
				case "gui":
					Engine.GuiClick(Number(w[1]), Number(w[2]));
					Engine.Frame();
					return;
				case "key":
					// key space 5 holds the key for five frames; the loop below ends early once a
					// frame sets Engine.quit, which also ends Main's read loop.
					int frames = w.Count > 2 ? int.Parse(w[2]) : 1;
					Engine.HoldKey(w[1], frames);
					for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame();
					return;
				case "axis":
					Engine.SetAxis(w[1], Number(w[2]));
					Engine.Frame();
					return;
				case "touch":
				case "part":
					if ((a = Named(w[1])) == null || (b = Named(w[2])) == null) return;
					if (!(w[0] == "touch" ? Engine.Touch(a, b) : Engine.Part(a, b))) Console.WriteLine(w[0] == "touch" ? "both need a collider" : "they were not touching");
					Engine.Frame();
					return;
				case "wait":
					Engine.Run(Number(w[1]));
					return;
				case "show":
					if ((a = Named(rest)) == null) return;
					// With a slash, only the found object is shown; otherwise every active object
					// with that exact name is shown, since Find returns just one of them.
					foreach (GameObject g in rest.Contains("/") ? new[] { a } : Engine.Objects().Where(o => o.name == rest && o.activeInHierarchy)) Show(g);
					return;
				default:
					Console.WriteLine("unknown command " + w[0] + " (click, gui, key, axis, touch, part, wait, show)");
					return;
			}
		}
		catch (Exception ex) when (ex is FormatException || ex is ArgumentOutOfRangeException)
		{
			// Only parse failures and missing words, which make the List indexer throw, land here;
			// other exceptions pass out of Execute.
			Console.WriteLine("bad command: " + line);
		}
	}

	/// <summary>The object's active state, position and each component's public fields.</summary>
	public static void Show(GameObject g)
	{
		Console.WriteLine(g.name + (g.activeInHierarchy ? " active" : " inactive") + " position " + g.transform.position + " rotation " + g.transform.eulerAngles);
		foreach (Component c in g.GetComponents(typeof(Component)))
		{
			IEnumerable<string> fields = c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)
				.Select(f => f.Name + "=" + Text(f.GetValue(c)));
			// enabled is a property, not a field, so Behaviours get it put in front by hand.
			if (c is Behaviour) fields = new[] { "enabled=" + ((Behaviour)c).enabled }.Concat(fields);
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", fields));
		}
	}

	static string Text(object v)
	{
		// The cast picks Unity's == overload, so a destroyed object prints null instead of its
		// name.
		if (v is UnityEngine.Object) return (UnityEngine.Object)v == null ? "null" : ((UnityEngine.Object)v).name;
		if (v is string) return "\"" + v + "\"";
		// Tested before IEnumerable, which a dictionary also is; keys and values print with plain
		// ToString rather than through Text.
		if (v is IDictionary) return "{" + string.Join(", ", ((IDictionary)v).Keys.Cast<object>().Select(k => k + ": " + ((IDictionary)v)[k])) + "}";
		if (v is IEnumerable) return "[" + string.Join(", ", ((IEnumerable)v).Cast<object>().Select(Text)) + "]";
		return v == null ? "null" : Convert.ToString(v, CultureInfo.InvariantCulture);
	}
}
