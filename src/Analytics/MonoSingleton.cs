/*
 * Gives each component type T a single shared instance, found in the loaded scene or created on a
 * new persistent GameObject on first access. Once any instance of T is destroyed, Instance returns
 * null for the rest of the run.
 */
namespace Analytics {
    using UnityEngine;

    public class MonoSingleton<T> : MonoBehaviour where T: MonoBehaviour
    {
        private static T s_Instance;
        private static bool s_IsDestroyed;

        public static T Instance
        {
            get
            {
                // The flag is static per closed generic type, so one destroyed T never affects
                // another T.
                if (s_IsDestroyed)
                {
                    return null;
                }
                if (s_Instance == null)
                {
                    // Unity's overloaded null check also treats a destroyed object as null, so the
                    // lookup and creation run again.
                    s_Instance = Object.FindObjectOfType(typeof(T)) as T;
                    if (s_Instance == null)
                    {
                        GameObject holder = new GameObject(typeof(T).Name);
                        Object.DontDestroyOnLoad(holder);
                        s_Instance = holder.AddComponent(typeof(T)) as T;
                    }
                }
                return s_Instance;
            }
        }

        protected virtual void OnDestroy()
        {
            if (s_Instance != null)
            {
                Object.Destroy(s_Instance);
            }
            s_Instance = null;
            s_IsDestroyed = true;
        }
    }
}
