// Stand-in for the engine's Transform and RectTransform: a hierarchy with children in order, found by
// name; world position = parent's world position + local position, world scale = parent's scale * local.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform parentValue;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent { get { return parentValue; } set { SetParent(value, true); } }
		public Transform root { get { return parentValue == null ? this : parentValue.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }

		public void SetParent(Transform newParent) { SetParent(newParent, true); }
		/// <summary>
		/// Only the world position is kept here; localScale and localRotation stay as they were,
		/// unlike Unity, which keeps world rotation and scale too.
		/// </summary>
		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 world = position;
			bool before = gameObject.activeInHierarchy;
			if (parentValue != null) parentValue.children.Remove(this);
			parentValue = newParent;
			if (newParent != null) newParent.children.Add(this);
			if (worldPositionStays) position = world;
			World.ActiveChanged(gameObject, before);
		}

		/// <summary>
		/// World position ignores the parent's rotation and scale here, unlike Unity, where both
		/// apply to the local position.
		/// </summary>
		public Vector3 position
		{
			get { return parentValue == null ? localPosition : parentValue.position + localPosition; }
			set { localPosition = parentValue == null ? value : value - parentValue.position; }
		}
		public Quaternion rotation
		{
			get { return parentValue == null ? localRotation : parentValue.rotation * localRotation; }
			set { localRotation = parentValue == null ? value : Quaternion.Euler(value.eulerAngles - parentValue.rotation.eulerAngles); }
		}
		public Vector3 lossyScale
		{
			get { return parentValue == null ? localScale : Vector3.Scale(parentValue.lossyScale, localScale); }
		}

		public void Translate(Vector3 translation) { position += translation; }
		public void Translate(float x, float y, float z) { position += new Vector3(x, y, z); }
		/// <summary>Turns the object about y and x so that its forward axis points at the target.</summary>
		public void LookAt(Transform target, Vector3 worldUp)
		{
			Vector3 d = target.position - position;
			float yaw = Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg;
			float pitch = -Mathf.Atan2(d.y, Mathf.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg;
			rotation = Quaternion.Euler(pitch, yaw, 0);
		}

		/// <summary>Finds a child by name, or by a path of names separated by '/'.</summary>
		public Transform Find(string name)
		{
			Transform at = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in at.children) if (c.gameObject.name == part) { next = c; break; }
				if (next == null) return null;
				at = next;
			}
			return at;
		}
		public Transform FindChild(string name) { return Find(name); }
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
		public Vector2 sizeDelta;
		public Vector2 anchorMin, anchorMax, pivot;
	}
}
