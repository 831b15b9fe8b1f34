// Stand-in for the Unity engine's UnityEngine.RuntimePlatform: the platform the game runs on.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}
}
