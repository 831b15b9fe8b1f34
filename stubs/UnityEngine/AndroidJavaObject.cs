// Stand-in for the Unity engine's UnityEngine.AndroidJavaObject, the bridge to the Android ad
// plug-in, which can't run here: each call prints what the plug-in was asked.
namespace UnityEngine
{
	public class AndroidJavaObject : System.IDisposable
	{
		private readonly string m_className;

		public AndroidJavaObject(string className, params object[] args)
		{
			m_className = className;
			System.Console.WriteLine("new " + className + "(" + string.Join(", ", args) + ")");
		}

		public void Call(string methodName, params object[] args)
		{
			System.Console.WriteLine(m_className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public void Dispose()
		{
			System.Console.WriteLine(m_className + " disposed");
		}
	}
}
