// Stand-in for Unity's engine: objects, components and the scene's hierarchy, with only the
// members the game's scripts call and the few the start (example/) needs to run them.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		public virtual string name { get { return _name; } set { _name = value; } }

		// Copies a GameObject with its children and components into the loaded scene, at the place given.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject copy = Copy(original as GameObject, null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			SceneManager.MoveGameObjectToScene(copy, SceneManager.GetActiveScene());
			return copy as T;
		}

		static GameObject Copy(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.SetActive(original.activeSelf);
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			copy.transform.parent = parent;
			foreach (Component c in original.components)
				copy.components.Add(c.CopyTo(copy));
			for (int i = 0; i < original.transform.childCount; i++)
				Copy(original.transform.GetChild(i).gameObject, copy.transform);
			return copy;
		}

		// Both take the object out of the scene at once.
		public static void Destroy(Object obj)
		{
			// Passing a component makes this cast give null and the next line throw, while Unity's
			// Destroy removes just that component; Unity also waits until the frame's end.
			GameObject g = obj as GameObject;
			g.destroyed = true;
			if (g.transform.parent != null)
				g.transform.parent = null;
			else
				SceneManager.GetActiveScene().roots.Remove(g);
		}

		public static void DestroyImmediate(Object obj)
		{
			Destroy(obj);
		}

		// The loaded scene's active objects, parents before their children.
		internal static IEnumerable<GameObject> ActiveObjects()
		{
			foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
				foreach (GameObject g in ActiveTree(root))
					yield return g;
		}

		static IEnumerable<GameObject> ActiveTree(GameObject g)
		{
			if (!g.activeSelf)
				yield break;
			yield return g;
			for (int i = 0; i < g.transform.childCount; i++)
				foreach (GameObject child in ActiveTree(g.transform.GetChild(i).gameObject))
					yield return child;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject g in ActiveObjects())
				found.AddRange(g.GetComponents<T>());
			return found.ToArray();
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			T[] found = FindObjectsOfType<T>();
			return found.Length > 0 ? found[0] : null;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		bool active = true;
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
		}

		public bool activeSelf { get { return active && !destroyed; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// No Awake is sent here, unlike Unity, which runs a new script's Awake inside
			// AddComponent on an active object; Engine.Frame's Wake sends it on the next frame.
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (c is T t)
					found.Add(t);
			return found.ToArray();
		}

		/// <summary>
		/// Only an exact name matches here; Unity also accepts a path of parent and child names
		/// joined by slashes.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject g in ActiveObjects())
				if (g.name == name)
					return g;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal Component CopyTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Transform : Component
	{
		Vector3 _position;
		Transform _parent;
		readonly List<Transform> children = new List<Transform>();
		public Quaternion rotation;

		// World position; moving a transform moves its children with it.
		public Vector3 position
		{
			get { return _position; }
			set
			{
				Vector3 move = value - _position;
				_position = value;
				foreach (Transform child in children)
					child.position = child.position + move;
			}
		}

		public Transform parent
		{
			get { return _parent; }
			set
			{
				if (_parent != null)
					_parent.children.Remove(this);
				_parent = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
