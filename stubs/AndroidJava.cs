// Stands in for the Unity engine's Java bridge. No Android device or Java plugin runs here, so a
// static call is written through Debug.Log as the class, the method and its arguments in order.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string name;

		internal AndroidJavaObject(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Debug.Log(this + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		/// <summary>
		/// The object stands for the static field and is named after it.
		/// </summary>
		public T GetStatic<T>(string fieldName)
		{
			return (T)(object)new AndroidJavaObject(this + "." + fieldName);
		}
	}
}
