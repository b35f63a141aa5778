/*
 * Lets the player drag the object it is attached to with the mouse: the object jumps to the cursor
 * on press, follows it inside a fixed rectangle while dragged, and is placed at the cursor again
 * on release.
 */
using UnityEngine;

[System.Serializable]
public class PuzzleMoverPiezaSprite : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void OnGUI()
    {
    }

    public virtual void OnMouseDown()
    {
        Vector3 mousePosition = Input.mousePosition;
        // ScreenToWorldPoint takes z as the distance from the camera, so the held object is placed
        // 9 units away.
        mousePosition.z = 9;
        transform.position = Camera.main.ScreenToWorldPoint(mousePosition);
    }

    public virtual void OnMouseDrag()
    {
        Vector3 mousePosition = Input.mousePosition;
        mousePosition.z = 9;
        transform.position = Camera.main.ScreenToWorldPoint(mousePosition);
        // Clamps the dragged position to x in [-8.5, 8.5] and y in [-3.5, 3.8]; a cursor that maps
        // to x -10 leaves the object at -8.5.
        if (!(transform.position.x >= -8.5f))
        {
            Vector3 position = transform.position;
            position.x = -8.5f;
            transform.position = position;
        }
        if (!(transform.position.x <= 8.5f))
        {
            Vector3 position = transform.position;
            position.x = 8.5f;
            transform.position = position;
        }
        if (!(transform.position.y >= -3.5f))
        {
            Vector3 position = transform.position;
            position.y = -3.5f;
            transform.position = position;
        }
        if (!(transform.position.y <= 3.8f))
        {
            Vector3 position = transform.position;
            position.y = 3.8f;
            transform.position = position;
        }
    }

    public virtual void OnMouseUp()
    {
        Vector3 mousePosition = Input.mousePosition;
        // Release uses distance 10, one unit further from the camera than while the object is
        // held.
        mousePosition.z = 10;
        transform.position = Camera.main.ScreenToWorldPoint(mousePosition);
    }

    public virtual void OnTriggerEnter2D(Collider2D other)
    {
    }

    public virtual void OnCollisionEnter2D(Collision2D coll)
    {
    }
}
