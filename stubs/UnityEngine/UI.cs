// A plain stand-in for the Unity engine's UI: elements that only hold their values.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Color color;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public float fillAmount = 1;
    }

    public class Button : Behaviour { }

    public class Slider : Behaviour
    {
        public float value;
        public float maxValue = 1;
    }
}
