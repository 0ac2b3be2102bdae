// Stand-in for the MoreMountains Tools singleton: the first instance to wake is kept across scene loads, later copies go.
using UnityEngine;

namespace MoreMountains.Tools
{
    public class PersistentSingleton<T> : MonoBehaviour where T : Component, new()
    {
        static T instance;
        public static T Instance => instance ? instance : instance = new GameObject(typeof(T).Name).AddComponent<T>();

        protected virtual void Awake()
        {
            if (!instance) instance = this as T;
            if (instance != this) Destroy(gameObject);
            else DontDestroyOnLoad(this);
        }
    }
}
