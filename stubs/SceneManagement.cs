// Stand-in for Unity's scene manager: loading a scene by name makes it the active scene and destroys
// the objects of the old one. The scene's content is built by whoever plays the engine's part.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene _activeScene;
        internal static readonly List<GameObject> objects = new List<GameObject>();

        public static Scene GetActiveScene()
        {
            return _activeScene;
        }

        public static void LoadScene(string sceneName)
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                Object.Destroy(gameObject);
            }
            _activeScene.name = sceneName;
        }
    }
}
