// Stand-in for Unity's bridge to the device's Java side (AndroidJavaClass, AndroidJavaObject). No Java
// runs here: the current activity records each call it gets, and a static Java method answers through
// the handler registered for it with Engine.answerJavaStatic, or null where none is.
using System.Collections.Generic;
using UnityStandIn;

namespace UnityEngine
{
    public class AndroidJavaObject : System.IDisposable
    {
        internal readonly List<KeyValuePair<string, object[]>> calls = new List<KeyValuePair<string, object[]>>();

        internal AndroidJavaObject()
        {
        }

        public void Call(string methodName, params object[] args)
        {
            calls.Add(new KeyValuePair<string, object[]>(methodName, args));
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly string _className;

        public AndroidJavaClass(string className)
        {
            _className = className;
        }

        public T GetStatic<T>(string fieldName)
        {
            object value = fieldName == "currentActivity" ? Engine.currentActivity : null;
            return (T)value;
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            System.Func<object[], object> answer;
            Engine.javaStatics.TryGetValue(_className + "." + methodName, out answer);
            return answer == null ? default(T) : (T)answer(args);
        }
    }
}
