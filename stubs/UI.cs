// Stand-in for Unity's UI components (UnityEngine.UI) that the game's scripts call. Nothing is drawn:
// each holds what a scene shows.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }
}
