// Stand-in for the Android device (AndroidJavaClass/AndroidJavaObject): calls do nothing and return defaults ("" for
// text); an object asked for (such as the current activity) is another stand-in object. The device keeps what the
// code gives it to read back: the clipboard and the saved login info.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { ClassName = className; }

        internal string ClassName { get; private set; }

        // Answers held by the device, by the reading call and its arguments.
        static readonly Dictionary<string, object> s_Held = new Dictionary<string, object>();
        static AndroidJavaObject() { EngineHost.Resetting += () => s_Held.Clear(); }

        static T Default<T>(string name)
        {
            if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(T)))
                return (T)(object)(typeof(T) == typeof(AndroidJavaClass) ? new AndroidJavaClass(name) : new AndroidJavaObject(name));
            return typeof(T) == typeof(string) ? (T)(object)"" : default(T);
        }

        public void Call(string methodName, params object[] args)
        {
            if (methodName == "CopyTextToClipboard") s_Held["GetTextFromClipboard"] = args[0];
            if (methodName != "SaveLoginInfo") return;
            s_Held["GetLoginRemember" + args[0]] = args[1];
            s_Held["GetLoginUser" + args[0]] = args[2];
            s_Held["GetLoginPassword" + args[0]] = args[3];
        }
        public T Call<T>(string methodName, params object[] args)
        {
            object held;
            return s_Held.TryGetValue(methodName + string.Concat(args), out held) ? (T)held : Default<T>(methodName);
        }
        public void CallStatic(string methodName, params object[] args) { }
        public T CallStatic<T>(string methodName, params object[] args) { return Default<T>(methodName); }
        public T GetStatic<T>(string fieldName) { return Default<T>(fieldName); }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
