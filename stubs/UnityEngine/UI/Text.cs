// Stand-in for Unity's UnityEngine.UI.Text: only its words; nothing is drawn here.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}
