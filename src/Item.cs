/*
 * A base for pickups. Derived Update methods call Rotation and UpAndDown every frame. A derived
 * trigger handler calls OnTriggerEnter, which disables the collider so the pickup fires once and
 * then shrinks the object to nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Item : MonoBehaviour
{
    internal float rotationSpeed = 25;

    protected void Rotation()
    {
        // Spins 25 degrees per second around Y, independent of frame rate.
        transform.Rotate(0, rotationSpeed * Time.deltaTime, 0);
    }

    protected void UpAndDown()
    {
        Vector3 pos = transform.position;
        // Subtracting last frame's sine term and adding this frame's makes the height follow start
        // + 0.2·sin(time), a bob of 0.2 units.
        pos.y -= Mathf.Sin(Time.timeSinceLevelLoad - Time.deltaTime) * 0.2f;
        pos.y += Mathf.Sin(Time.timeSinceLevelLoad) * 0.2f;
        transform.position = pos;
    }

    protected void OnTriggerEnter(Collider other)
    {
        gameObject.GetComponent<Collider>().enabled = false;
        StartCoroutine(ScaleObject());
    }

    IEnumerator ScaleObject()
    {
        Vector3 scale = transform.localScale;
        while (scale != Vector3.zero)
        {
            // Each step is 1.8 per frame and is not scaled by time. A scale of (1,1,1), about 1.73
            // long, reaches zero in one frame; (2,2,2) takes two.
            scale = Vector3.MoveTowards(scale, Vector3.zero, 1.8f);
            transform.localScale = scale;
            yield return new WaitForEndOfFrame();
        }
    }
}
