// Stand-in for UnityEngine.UI and UnityEngine.EventSystems: state holders for what the UI shows.
// Own code written from the game's calls, not Unity's.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Toggle : Behaviour
    {
        public bool isOn = true;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { }
    public class StandaloneInputModule : MonoBehaviour { }
}
