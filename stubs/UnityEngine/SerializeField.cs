// Stand-in for the Unity engine's UnityEngine.SerializeField: marks a private field the scene
// loader fills.
namespace UnityEngine
{
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class SerializeField : System.Attribute
	{
	}
}
