// Stand-in for Unity's UI (namespace UnityEngine.UI): the image, label and toggle fields the game
// scripts set. Drawing them is the renderer's part, which this stand-in leaves out.
namespace UnityEngine.UI
{
    public class RectTransform
    {
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class Image : Component
    {
        public RectTransform rectTransform { get; } = new RectTransform();
    }

    public class Text : Component
    {
        public string text = "";
    }

    public class Toggle : Component
    {
        public bool isOn;
    }
}
