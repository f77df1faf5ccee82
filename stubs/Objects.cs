// Stand-in for the Unity engine's objects and components, as far as the game's scripts call them.
// Unity is the host and is not rebuilt here: this only does the plain work the engine does,
// sending its messages (Awake, OnEnable, Start, Update, OnDisable, OnDestroy, ...) by name.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Unlike Unity, which defers destruction to the end of the frame and also destroys a
        /// component passed in, this acts at once and ignores anything but a GameObject.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            if (gameObject == null || gameObject.destroyed)
            {
                return;
            }
            foreach (MonoBehaviour behaviour in gameObject.behaviours())
            {
                if (behaviour.isLive && behaviour.awoken)
                {
                    behaviour.send("OnDisable");
                }
                if (behaviour.awoken)
                {
                    behaviour.send("OnDestroy");
                }
            }
            gameObject.destroyed = true;
            SceneManager.objects.Remove(gameObject);
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeField : System.Attribute
    {
    }

    public class GameObject : Object
    {
        readonly List<Component> _components = new List<Component>();
        bool _active = true;
        internal bool destroyed;

        public int layer;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public Transform transform { get; private set; }

        public bool activeSelf
        {
            get { return _active && !destroyed; }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            if (component is Transform)
            {
                _components.Remove(transform);
                transform = component as Transform;
            }
            _components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null && activeSelf)
            {
                behaviour.wake();
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in _components)
            {
                if (component is T)
                {
                    return (T)(object)component;
                }
            }
            return default(T);
        }

        public void SetActive(bool value)
        {
            if (_active == value || destroyed)
            {
                return;
            }
            _active = value;
            foreach (MonoBehaviour behaviour in behaviours())
            {
                // A message may change the object's state again, as a popup that hides itself.
                if (_active != value)
                {
                    return;
                }
                if (value)
                {
                    behaviour.wake();
                }
                else if (behaviour.enabled)
                {
                    behaviour.send("OnDisable");
                }
            }
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour behaviour in behaviours())
            {
                behaviour.send(methodName, value);
            }
        }

        internal List<MonoBehaviour> behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (Component component in _components)
            {
                if (component is MonoBehaviour)
                {
                    list.Add((MonoBehaviour)component);
                }
            }
            return list;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition;
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting this sends no OnEnable or OnDisable here, unlike Unity.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        class Routine
        {
            public string name;
            public IEnumerator body;
            public float wait;
        }

        readonly List<Routine> _routines = new List<Routine>();
        internal bool awoken;
        internal bool started;

        public void StartCoroutine(string methodName)
        {
            Routine routine = new Routine { name = methodName, body = (IEnumerator)send(methodName) };
            if (step(routine))
            {
                _routines.Add(routine);
            }
        }

        public void StopCoroutine(string methodName)
        {
            _routines.RemoveAll(routine => routine.name == methodName);
        }

        internal bool isLive
        {
            get { return enabled && gameObject.activeSelf; }
        }

        internal void wake()
        {
            if (!awoken)
            {
                awoken = true;
                send("Awake");
            }
            if (isLive)
            {
                send("OnEnable");
            }
        }

        internal void stepCoroutines()
        {
            foreach (Routine routine in _routines.ToArray())
            {
                routine.wait -= Time.deltaTime;
                // Routines of an inactive or disabled behaviour are held and resume later; Unity
                // stops them when the object is deactivated and keeps running them when only the
                // behaviour is disabled.
                if (routine.wait <= 0 && isLive && !step(routine))
                {
                    _routines.Remove(routine);
                }
            }
        }

        // Runs the routine to its next yield; false when it has ended.
        bool step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                return false;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.wait = wait == null ? 0 : wait.seconds;
            return true;
        }

        // Unity finds its messages by name, private ones and those of base classes too.
        internal object send(string methodName, object value = null)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (System.Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, flags);
                if (method != null)
                {
                    object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
                    return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
                }
            }
            return null;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Collider : Component
    {
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;

        // Pushes along the line from the centre, with the force falling to 0 at the radius.
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius)
        {
            Vector3 offset = transform.position - explosionPosition;
            float distance = offset.magnitude;
            if (distance < explosionRadius)
            {
                // Unlike Unity, the push is added straight to velocity, with no mass or force
                // mode.
                velocity = velocity + offset.normalized * (explosionForce * (1 - distance / explosionRadius));
            }
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = clip != null;
        }
    }

    public class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }
}
