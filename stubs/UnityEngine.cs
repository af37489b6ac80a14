// A plain stand-in for the Unity engine, which is not on these machines: only the members the scripts call.
// AndroidJavaClass and AndroidJavaObject stand for the phone's Java side and its ad SDK: they log each call.
using System;
using System.Reflection;

namespace UnityEngine
{
    public enum RuntimePlatform { LinuxEditor, Android, IPhonePlayer }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxEditor;
    }

    public static class Debug
    {
        public static void Log(object message) {
            Console.WriteLine(message);
        }
    }

    public class Object
    {
        public string name;

        // There are no scene loads here, so there is nothing to keep.
        public static void DontDestroyOnLoad(Object target) {
        }

        public static void Destroy(Object target) {
            Debug.Log("Destroy " + target.name);
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject;
    }

    public class GameObject : Object
    {
        public GameObject(string name) {
            this.name = name;
        }

        // The engine's part: the component gets its gameObject, then Awake and Start are called by name.
        public T AddComponent<T>() where T : MonoBehaviour, new() {
            T component = new T();
            component.gameObject = this;
            Call(component, "Awake");
            Call(component, "Start");
            return component;
        }

        private static void Call(object target, string methodName) {
            MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if(method != null) {
                method.Invoke(target, null);
            }
        }
    }

    public class AndroidJavaObject
    {
        protected string javaName;

        public AndroidJavaObject(string javaName) {
            this.javaName = javaName;
        }

        public void Call(string methodName, params object[] args) {
            Debug.Log("Java " + javaName + "." + methodName + "(" + string.Join(", ", args) + ")");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) {
        }

        public T GetStatic<T>(string fieldName) {
            Debug.Log("Java " + javaName + "." + fieldName);
            return (T)(object)new AndroidJavaObject(javaName + "." + fieldName);
        }
    }
}

namespace UnityEngine.UI
{
}
