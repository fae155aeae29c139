/*
 * Lets the pointer turn the "outer-grid" object. A press records the gap between the grid's facing
 * and the pointer's angle around the grid's screen position. While the left button is held, the
 * grid's z rotation keeps that gap. A press anywhere on screen counts.
 */
using System;
using UnityEngine;

public class Rotat : MonoBehaviour
{
    public Camera myCam;
    Vector3 screenPos;
    float angleOffset;
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    Vector3 screenPoint;
    Vector3 offset;
    public Vector3 myPos;
    public int Sortorder;
    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            screenPos = myCam.WorldToScreenPoint(GameObject.Find("outer-grid").transform.position);
            var pressDirection = Input.mousePosition - screenPos;
            // Example: the grid faces 0° and the press is straight above its centre, at 90°, so
            // the offset is -90. Dragging the pointer to 120° sets z to 30°, so the grid turns as
            // far as the pointer moved and doesn't snap to it.
            angleOffset = (Mathf.Atan2(GameObject.Find("outer-grid").transform.right.y,
                GameObject.Find("outer-grid").transform.right.x)
                - Mathf.Atan2(pressDirection.y,
                pressDirection.x)) * Mathf.Rad2Deg;
        }
        if (Input.GetMouseButton(0))
        {
            var dragDirection = Input.mousePosition - screenPos;
            float angle = Mathf.Atan2(dragDirection.y,
                dragDirection.x) * Mathf.Rad2Deg;
            GameObject.Find("outer-grid").transform.eulerAngles = new Vector3(0, 0, angle + angleOffset);
        }
    }
}
