/*
 * Sets a static jump flag when this button is clicked and clears it when the pointer is released.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Jump_Button : MonoBehaviour,IPointerClickHandler, IPointerUpHandler
{
    public static bool jump { get; set; }

    public void OnPointerUp(PointerEventData eventData)
    {
        jump = false;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        jump = true;
    }
}
