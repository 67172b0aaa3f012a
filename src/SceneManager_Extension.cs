/*
 * Adds a SceneManager helper that loads a scene additively, keeping scenes already loaded.
 */
using UnityEngine.SceneManagement;

public static class SceneManager_Extension {
	extension(SceneManager)
	{
		public static void Do_ExceptDeleteLoad_Async (string SceneName)
		{
			SceneManager.LoadSceneAsync(SceneName, LoadSceneMode.Additive);
		}
	}
}
