// Stand-in for Unity 4's Transform: a place in the hierarchy with local and world position and
// rotation (no scale), moved by real vector and quaternion math.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class Transform : Component
	{
		Transform above;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 local;
		Quaternion localRot = Quaternion.identity;

		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } }

		public Vector3 position
		{
			get { return above == null ? local : above.position + above.rotation * local; }
			set { local = above == null ? value : Quaternion.Inverse(above.rotation) * (value - above.position); }
		}

		public Quaternion rotation
		{
			get { return above == null ? localRot : above.rotation * localRot; }
			set { localRot = above == null ? value : Quaternion.Inverse(above.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		/// <summary>Setting the parent keeps the world position and rotation, as Unity does.</summary>
		public Transform parent
		{
			get { return above; }
			set
			{
				if (value == above) return;
				Vector3 p = position;
				Quaternion r = rotation;
				bool was = gameObject.activeInHierarchy;
				if (above != null) above.children.Remove(this);
				above = value;
				if (above != null) above.children.Add(this);
				position = p;
				rotation = r;
				if (gameObject.live && !was && gameObject.activeInHierarchy) Engine.Activate(gameObject);
				else if (gameObject.live && was && !gameObject.activeInHierarchy) Engine.Deactivate(gameObject);
			}
		}

		internal Transform root { get { return above == null ? this : above.root; } }

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		/// <summary>A child by name, or a descendant by a "a/b" path.</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => !c.destroyed && c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public void Translate(Vector3 by) { position = position + rotation * by; }
		public void Rotate(Vector3 euler) { localRot = localRot * Quaternion.Euler(euler); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public void LookAt(Vector3 target) { rotation = Quaternion.LookRotation(target - position, Vector3.up); }
		public void LookAt(Transform target) { LookAt(target.position); }

		// The object's hierarchy from here down, this first.
		internal IEnumerable<GameObject> Below()
		{
			yield return gameObject;
			foreach (Transform c in children.ToList())
				foreach (GameObject g in c.Below()) yield return g;
		}

		// This object and its parents, nearest first.
		internal IEnumerable<GameObject> Above()
		{
			for (Transform t = this; t != null; t = t.above) yield return t.gameObject;
		}
	}
}
