// Stand-in for the Unity engine's UnityEngine.Texture2D: an image; nothing is drawn here.
namespace UnityEngine
{
	public class Texture2D : Object
	{
	}
}
