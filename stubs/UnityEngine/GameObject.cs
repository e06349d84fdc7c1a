// Stand-in for UnityEngine.GameObject: a named, tagged object in the scene that holds components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			Attach(new Transform());
			UnityPlayer.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) { active = value; }

		public T GetComponent<T> () { return GetComponents<T>().FirstOrDefault(); }

		public T[] GetComponents<T> () { return components.OfType<T>().ToArray(); }

		public T AddComponent<T> () where T : Component, new() { return (T)Attach(new T()); }

		Component Attach (Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Calls the named method, whatever its visibility, on every script of this object.
		public void SendMessage (string methodName, object value = null)
		{
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
				UnityPlayer.Call(script, methodName, value);
		}

		public static GameObject Find (string name)
		{
			return UnityPlayer.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			// A tag that is not defined gives an empty array here, unlike Unity, which throws.
			return UnityPlayer.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}

		// A copy of this object with copies of its components and children, placed under parent.
		internal GameObject Clone (Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag, active = active };
			copy.components.Clear();
			foreach (Component component in components)
			{
				Component c = (Component)component.Copy();
				if (c is MonoBehaviour script) script.awoken = script.started = false;
				copy.Attach(c);
			}
			copy.transform.children = new List<Transform>();
			copy.transform.SetParent(parent);
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Clone(copy.transform);
			return copy;
		}
	}
}
