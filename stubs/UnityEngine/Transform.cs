// Stand-in for UnityEngine.Transform: position, rotation and scale of an object within its parent/child hierarchy.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		internal List<Transform> children = new List<Transform>();
		Transform m_Parent;

		// Setting the parent keeps the world position and rotation, as the engine does.
		public Transform parent
		{
			get { return m_Parent; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				SetParent(value);
				position = p;
				// Only position and rotation are kept here. Unity's parent setter also adjusts the
				// local scale to keep the world scale.
				rotation = r;
			}
		}

		internal void SetParent (Transform value)
		{
			if (m_Parent != null) m_Parent.children.Remove(this);
			m_Parent = value;
			if (value != null) value.children.Add(this);
		}

		public Transform root { get { return m_Parent == null ? this : m_Parent.root; } }

		public Vector3 position
		{
			get { return m_Parent == null ? localPosition : m_Parent.TransformPoint(localPosition); }
			set { localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return m_Parent == null ? localRotation : m_Parent.rotation * localRotation; }
			set { localRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		Vector3 TransformPoint (Vector3 point)
		{
			Vector3 p = localRotation * Vector3.Scale(localScale, point) + localPosition;
			return m_Parent == null ? p : m_Parent.TransformPoint(p);
		}

		Vector3 InverseTransformPoint (Vector3 point)
		{
			Vector3 p = Quaternion.Inverse(localRotation) * ((m_Parent == null ? point : m_Parent.InverseTransformPoint(point)) - localPosition);
			return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
		}

		// Turns by the given Euler angles about the object's own axes.
		public void Rotate (Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }

		public void Translate (Vector3 translation, Space relativeTo = Space.Self)
		{
			position = position + (relativeTo == Space.World ? translation : rotation * translation);
		}

		public void LookAt (Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
	}
}
