// Stand-in for UnityEngine.Object, Component, Behaviour and MonoBehaviour: the engine's base classes for scene objects and scripts.
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool isDestroyed;

		// Like the engine, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.isDestroyed;
			bool bNull = (object)b == null || b.isDestroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }

		public override bool Equals (object other) { return other is Object o ? this == o : other == null && isDestroyed; }

		public override int GetHashCode () { return base.GetHashCode(); }

		internal Object Copy () { return (Object)MemberwiseClone(); }

		// Takes effect at the end of the frame, so the object stays usable until then.
		public static void Destroy (Object obj)
		{
			if (obj != null) UnityPlayer.destroyQueue.Add(obj);
		}

		// Copies a game object with its components and children into the scene.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Clone(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T> () { return gameObject.GetComponents<T>(); }

		public T[] GetComponentsInChildren<T> ()
		{
			return GetComponents<T>().Concat(transform.children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public static void print (object message) { Debug.Log(message); }

		// Calls the named method after the given seconds of scaled time.
		public void Invoke (string methodName, float time)
		{
			UnityPlayer.invokes.Add((Time.time + time, this, methodName));
		}
	}
}
