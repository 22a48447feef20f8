// Stand-in for the Unity engine's UI text: it keeps what the scripts write, and draws nothing.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public int fontSize { get; set; } = 14;
        public float lineSpacing { get; set; } = 1f;
    }
}
