// Stand-in for Unity's engine: one loaded scene at a time, and the load that a script asks for.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public class Scene
	{
		internal readonly List<GameObject> roots = new List<GameObject>();
		public string name { get; internal set; }

		public GameObject[] GetRootGameObjects()
		{
			return roots.ToArray();
		}
	}

	public static class SceneManager
	{
		static Scene active = new Scene();
		// The scene asked for during this frame; the start loads it at the frame's end.
		public static string sceneToLoad;

		public static Scene GetActiveScene()
		{
			return active;
		}

		public static void LoadScene(string sceneName)
		{
			sceneToLoad = sceneName;
		}

		// The new, empty scene takes the loaded one's place, as a single-scene load does.
		public static Scene CreateScene(string sceneName)
		{
			active = new Scene { name = sceneName };
			return active;
		}

		public static void MoveGameObjectToScene(GameObject go, Scene scene)
		{
			scene.roots.Add(go);
		}
	}
}
