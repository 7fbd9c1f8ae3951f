// Stand-in for the Easy Save 2 asset (ES2): values saved under "file?tag=name" paths, really kept in
// text files in the data folder (Application.persistentDataPath), one "tag<TAB>value" line a tag. A
// Transform is saved as its position and rotation; a path without a tag keeps one value in the file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class ES2
{
	static void Split(string path, out string file, out string tag)
	{
		int q = path.IndexOf("?tag=", StringComparison.Ordinal);
		file = Path.Combine(Application.persistentDataPath, q < 0 ? path : path.Substring(0, q));
		tag = q < 0 ? "" : path.Substring(q + 5);
	}

	static Dictionary<string, string> Read(string file)
	{
		Dictionary<string, string> tags = new Dictionary<string, string>();
		if (File.Exists(file))
			foreach (string line in File.ReadAllLines(file))
			{
				int t = line.IndexOf('\t');
				if (t >= 0) tags[Uri.UnescapeDataString(line.Substring(0, t))] = line.Substring(t + 1);
			}
		return tags;
	}

	/// <summary>True when the file exists, and, for a path with a tag, holds that tag.</summary>
	public static bool Exists(string path)
	{
		string file, tag;
		Split(path, out file, out tag);
		return File.Exists(file) && (tag == "" || Read(file).ContainsKey(tag));
	}

	public static void Save<T>(T value, string path)
	{
		string file, tag;
		Split(path, out file, out tag);
		Dictionary<string, string> tags = Read(file);
		object v = value;
		if (v is Transform)
		{
			Transform t = (Transform)v;
			Vector3 p = t.position;
			Quaternion r = t.rotation;
			v = string.Join(",", new[] { p.x, p.y, p.z, r.x, r.y, r.z, r.w }.Select(f => f.ToString("R", CultureInfo.InvariantCulture)));
		}
		tags[tag] = Uri.EscapeDataString(Convert.ToString(v, CultureInfo.InvariantCulture));
		File.WriteAllLines(file, tags.Select(kv => Uri.EscapeDataString(kv.Key) + "\t" + kv.Value));
	}

	static string Value(string path)
	{
		string file, tag, v;
		Split(path, out file, out tag);
		if (!Read(file).TryGetValue(tag, out v)) throw new IOException("ES2: " + path + " does not exist");
		return Uri.UnescapeDataString(v);
	}

	public static T Load<T>(string path)
	{
		return (T)Convert.ChangeType(Value(path), typeof(T), CultureInfo.InvariantCulture);
	}

	/// <summary>Loads a saved Transform into the one given.</summary>
	public static void Load<T>(string path, T into)
	{
		Transform t = into as Transform;
		float[] f = Value(path).Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
		t.position = new Vector3(f[0], f[1], f[2]);
		t.rotation = new Quaternion(f[3], f[4], f[5], f[6]);
	}
}
