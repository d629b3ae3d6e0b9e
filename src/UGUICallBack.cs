using UnityEngine;
using UnityEngine.EventSystems;

// On-screen joystick: each axis is the drag's offset from the press point over radius, -1..1.
public class UGUICallBack : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public float horizontal;
    public float vertical;
    public float radius = 100;

    public void OnDrag(PointerEventData eventData)
    {
        horizontal = Mathf.Clamp((eventData.position.x - eventData.pressPosition.x) / radius, -1, 1);
        vertical = Mathf.Clamp((eventData.position.y - eventData.pressPosition.y) / radius, -1, 1);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        horizontal = 0;
        vertical = 0;
    }
}
