// Stand-in for the Unity engine's UnityEngine.Application: the platform, level loading and URL
// opening; a load and an opened address are printed.
namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		public static int loadedLevel { get; private set; }

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Object.DestroySceneObjects();
			System.Console.WriteLine("Level " + index + " loaded");
		}

		public static void OpenURL(string url)
		{
			System.Console.WriteLine("Opened " + url);
		}
	}
}
