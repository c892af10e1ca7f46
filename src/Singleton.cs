using UnityEngine;

/// <summary>
/// Gives the scene's T through Instance, and creates an object holding a T when the scene has none.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	public static T Instance
	{
		get
		{
			// A destroyed instance compares equal to null, so the next scene finds its own.
			if(instance == null)
			{
				instance = FindObjectOfType<T>();
			}
			if(instance == null)
			{
				instance = new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return instance;
		}
	}
}
