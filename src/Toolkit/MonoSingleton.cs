/*
 * Gives each component type one shared instance: Awake stores it, and Instance creates a
 * GameObject carrying it when none exists.
 */
using UnityEngine;

namespace Toolkit
{
	public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
	{
		private static T m_Instance;

		public static T Instance
		{
			get
			{
				if (m_Instance == null)
				{
					new GameObject(typeof(T).Name).AddComponent<T>();
				}
				return m_Instance;
			}
		}

		protected virtual void Awake()
		{
			m_Instance = (T)this;
		}
	}
}
