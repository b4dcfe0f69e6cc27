/*
 * Follows the PlayerR-tagged object after each frame's movement at a fixed offset; while
 * smoothing, it clamps the target to the bounds and eases toward it.
 */
using UnityEngine;
public class CameraController : MonoBehaviour
{
    Transform Player;
    Animator anim;
    Vector3 desiredPosition;
    Vector3 offSet = new Vector3(0, .1f, 18);
    bool smooth = true;
    float smoothSpeed = 0.125f;
    public float xMax;
    public float xMin;
    public float yMax;
    public float yMin;
    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("PlayerR").GetComponent<Transform>();
    }
    void Update()
    {
    }
    private void LateUpdate()
    {
        // Subtracting the offset gives (x, y - 0.1, z - 18), so the camera sits 18 units back in z
        // and slightly lower.
        desiredPosition = Player.transform.position - offSet;
        if (smooth)
        {
            desiredPosition.x = Mathf.Clamp(desiredPosition.x, xMin, xMax);
            desiredPosition.y = Mathf.Clamp(desiredPosition.y, yMin, yMax);
            // Each frame the camera covers 12.5% of the remaining gap: 8 units away becomes 7
            // after one frame.
            transform.position = Vector3.Lerp(transform.position, desiredPosition, smoothSpeed);
        }
        else
        {
            transform.position = desiredPosition;
        }
    }
}
