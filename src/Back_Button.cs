/*
 * Exposes a static flag that is true exactly while a pointer is held down on this button, for
 * backward movement.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Back_Button : MonoBehaviour,IPointerDownHandler, IPointerUpHandler
{
    public static bool moveBackward;
    public void OnPointerDown(PointerEventData eventData)
    {
        moveBackward = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        moveBackward = false;
    }

}
