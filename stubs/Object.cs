// Stands in for the Unity engine's Object and ScriptableObject, the bases of its assets.
namespace UnityEngine
{
	public class Object
	{
	}

	public class ScriptableObject : Object
	{
	}
}
