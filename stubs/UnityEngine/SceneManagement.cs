// Stand-in for the Unity engine, written for this project: scenes. Their objects are the host's to build.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }

		/// <summary>Used by the host to walk the scene.</summary>
		public GameObject[] GetRootGameObjects()
		{
			return Host.roots.Select(t => t.gameObject).ToArray();
		}
	}

	public static class SceneManager
	{
		internal static string activeScene;

		/// <summary>Stand-in-only: the host builds the loaded scene's objects here.</summary>
		public static event Action<Scene> sceneLoaded;

		public static Scene GetActiveScene()
		{
			return new Scene { name = activeScene };
		}

		/// <summary>Destroys every object not kept by DontDestroyOnLoad, then makes sceneName the
		/// active scene.</summary>
		public static void LoadScene(string sceneName)
		{
			foreach (Transform t in Host.roots.ToArray().Where(t => !t.gameObject.kept))
			{
				Host.DestroyNow(t.gameObject);
			}
			activeScene = sceneName;
			sceneLoaded?.Invoke(GetActiveScene());
		}
	}
}
