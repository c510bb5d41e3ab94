// A plain stand-in of Unity's event system, which cannot be had here: Engine.Click delivers the clicks.
namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }
}
