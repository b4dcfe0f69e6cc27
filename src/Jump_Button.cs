/*
 * Sets a static jump flag while a pointer is held on this button and clears it on release.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Jump_Button : MonoBehaviour,IPointerDownHandler, IPointerUpHandler
{
    public static bool jump { get; set; }

    public void OnPointerUp(PointerEventData eventData)
    {
        jump = false;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        jump = true;
    }
}
