/*
 * Sets a static flag while a pointer is held on this button and clears it on release, signalling
 * forward movement.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Forward_Button : MonoBehaviour,IPointerDownHandler, IPointerUpHandler
{
    public static bool moveForward;
    public void OnPointerDown(PointerEventData eventData)
    {
        moveForward = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        moveForward = false;
    }

}
