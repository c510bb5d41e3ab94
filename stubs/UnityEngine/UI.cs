// A plain stand-in of Unity's UI components, which cannot be had here: only what the room scripts call.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
        public bool raycastTarget = true;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    /// <summary>
    /// Raycasts nothing here, unlike Unity's.
    /// </summary>
    public class GraphicRaycaster : Behaviour
    {
    }
}
