/*
 * Lets the player drag an object with the mouse and puts it back where the drag began on release,
 * raising down, move and up events that other scripts can subscribe to.
 */
using UnityEngine;

/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp only fire on objects that have a collider.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    private bool isDrag;

    private Vector3 screenPoint;
    private Vector3 offset;
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    private void OnMouseDown()
    {
        // Storing the gap between object and cursor keeps the grab point under the cursor instead
        // of jumping the object's center to it.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        Cursor.visible = false;
        if (ActionDownEvent != null)
            ActionDownEvent();

        isDrag = true;

        // The start position is kept in the shared GameManager rather than on this component, so
        // one field serves every dragged object.
        GameManager.Instance.oldPosition = gameObject.transform.position;

        if (gameObject.transform.name == "marker")
        {
            GameObject.Find("drag").GetComponent<AudioSource>().Play();
        }
    }

    void OnMouseDrag()
    {
        Vector3 cursorScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorScreenPoint) + offset;
        transform.position = cursorPosition;

        if (ActionMoveEvent != null)
            ActionMoveEvent();
    }

    void OnMouseUp()
    {
        Cursor.visible = true;


        // Listeners run before the snap-back below, so they still see the dropped position.
        if (ActionUpEvent != null)
            ActionUpEvent();

        

        gameObject.transform.position = GameManager.Instance.oldPosition;

    }

}
