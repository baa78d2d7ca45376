// Stand-in for Unity's UnityEngine.SceneManagement: it records the scene asked for, and the
// host in example/ loads it.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static string requestedScene;

		public static void LoadScene(string sceneName)
		{
			requestedScene = sceneName;
		}
	}
}
