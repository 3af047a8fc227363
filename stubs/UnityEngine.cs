// Stand-in for the Unity engine: objects, their scripts' life cycle and messages, and the services
// the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public GameObject parent;
        public bool activeSelf = true;
        List<MonoBehaviour> scripts = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (parent == null || parent.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T script = new T();
            script.gameObject = this;
            scripts.Add(script);
            // This checks activeSelf only, so a script under an inactive parent wakes at once,
            // unlike Unity.
            if (activeSelf)
            {
                script.Enable();
            }
            return script;
        }

        public T GetComponent<T>() where T : MonoBehaviour
        {
            return scripts.Find(delegate (MonoBehaviour script) { return script is T; }) as T;
        }

        /// <summary>
        /// Unlike Unity, only this object's own scripts are switched, and children get no OnEnable
        /// or OnDisable.
        /// </summary>
        public void SetActive(bool value)
        {
            if (value == activeSelf)
            {
                return;
            }
            activeSelf = value;
            foreach (MonoBehaviour script in scripts)
            {
                if (value)
                {
                    script.Enable();
                }
                else
                {
                    script.Call("OnDisable", null);
                }
            }
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour script in scripts)
            {
                if (activeSelf)
                {
                    script.Call(methodName, value);
                }
            }
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;
        bool awoken;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        internal void Enable()
        {
            if (!awoken)
            {
                Call("Awake", null);
            }
            Call("OnEnable", null);
            if (!awoken)
            {
                awoken = true;
                Call("Start", null);
            }
        }

        // Scripts declare their messages privately, so they are found by name.
        internal void Call(string methodName, object value)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
    }

    public class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class PlayerPrefs
    {
        /// <summary>
        /// These are kept in memory only, while Unity stores them between runs.
        /// </summary>
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
            Debug.Log("PlayerPrefs " + key + " " + value);
        }

        public static int GetInt(string key)
        {
            int value;
            ints.TryGetValue(key, out value);
            return value;
        }
    }

    public class Application
    {
        public static string persistentDataPath = Directory.GetCurrentDirectory();

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }
    }

    public class Texture2D
    {
        public int width;
        public int height;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Sprite
    {
        public Texture2D texture;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            Sprite sprite = new Sprite();
            sprite.texture = texture;
            return sprite;
        }
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
        }
    }

    public struct Vector2
    {
        public Vector2(float x, float y)
        {
        }
    }
}

namespace UnityEngine.UI
{
}
