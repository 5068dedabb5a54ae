// Stand-in for the Unity engine (not the engine): the pose of an object under its parent.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parentT;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal Vector3 lossyScale { get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); } }

		public Vector3 position
		{
			get { return parentT == null ? localPosition : parentT.position + parentT.rotation * Vector3.Scale(parentT.lossyScale, localPosition); }
			set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}

		// Keeps the world pose; an object that comes under an inactive parent, or out of one, is
		// disabled or enabled as SetActive would.
		public Transform parent
		{
			get { return parentT; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				bool was = gameObject.live;
				if (parentT != null)
					parentT.children.Remove(this);
				parentT = null;
				if (value != null)
					Attach(value);
				position = p;
				rotation = r;
				if (was && !gameObject.live)
					gameObject.Sleep();
				else if (!was && gameObject.live)
					gameObject.Wake();
			}
		}

		internal void Attach(Transform parent)
		{
			parentT = parent;
			parent.children.Add(this);
		}

		public int childCount { get { return children.Count; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 localEulerAngles { set { localRotation = Quaternion.Euler(value.x, value.y, value.z); } }

		public Transform Find(string name)
		{
			foreach (var child in children)
				if (child.name == name)
					return child;
			return null;
		}

		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public Vector3 InverseTransformPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(rotation) * (position - this.position), s = lossyScale;
			return new Vector3(s.x == 0 ? 0 : p.x / s.x, s.y == 0 ? 0 : p.y / s.y, s.z == 0 ? 0 : p.z / s.z);
		}
	}

	public class RectTransform : Transform
	{
	}
}
