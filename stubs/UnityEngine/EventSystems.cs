// Stand-in for UnityEngine.EventSystems: the handler interfaces the scripts implement; host/ raises the events.
namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Unity's class also carries position, button and more; only pointerDrag exists here.
    /// </summary>
    public class PointerEventData
    {
        public GameObject pointerDrag;
    }

    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public interface IDropHandler
    {
        void OnDrop(PointerEventData eventData);
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }
}
