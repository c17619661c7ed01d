// Stand-in for Unity's UI (the engine is not rebuilt): Text, Image, Slider and Toggle, with only the
// members the game's scripts call. Nothing is drawn; the host reads what they hold.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
    }

    public class Image : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Slider : Behaviour
    {
        public float value { get; set; }
    }

    public class Toggle : Behaviour
    {
        public bool isOn { get; set; }
    }
}
