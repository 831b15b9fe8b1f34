// Stand-in for the Unity engine's UnityEngine.Object: keeps the scene's live objects, so that a
// destroyed object tests false, equals null and is no longer found.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private static readonly List<Object> s_liveObjects = new List<Object>();
		private bool m_destroyed;
		private bool m_kept;

		public Object()
		{
			s_liveObjects.Add(this);
		}

		public static Object FindObjectOfType(System.Type type)
		{
			return s_liveObjects.Find(type.IsInstanceOfType);
		}

		public static void Destroy(Object obj)
		{
			foreach (Object part in PartsOf(obj))
			{
				part.m_destroyed = true;
				s_liveObjects.Remove(part);
			}
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			foreach (Object part in PartsOf(obj))
			{
				part.m_kept = true;
			}
		}

		// A scene change: every object that DontDestroyOnLoad did not keep goes.
		internal static void DestroySceneObjects()
		{
			s_liveObjects.FindAll(obj => !obj.m_kept).ForEach(Destroy);
		}

		private static IEnumerable<Object> PartsOf(Object obj)
		{
			yield return obj;
			if (obj is GameObject gameObject)
			{
				foreach (Component component in gameObject.components)
				{
					yield return component;
				}
			}
		}

		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.m_destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return ReferenceEquals(a, b) || (!a && !b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object obj ? this == obj : other == null && !this;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
