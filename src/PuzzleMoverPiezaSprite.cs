using UnityEngine;

[System.Serializable]
public class PuzzleMoverPiezaSprite : MonoBehaviour
{
    public PuzzleMoverPiezaSprite()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void OnGUI()
    {
    }

    public virtual void OnMouseDown()
    {
        Vector3 mousePosition = Input.mousePosition;
        mousePosition.z = 9;
        transform.position = Camera.main.ScreenToWorldPoint(mousePosition);
    }

    public virtual void OnMouseDrag()
    {
        Vector3 mousePosition = Input.mousePosition;
        mousePosition.z = 9;
        transform.position = Camera.main.ScreenToWorldPoint(mousePosition);
        // Clamps the drag to x in [-8.5, 8.5] and y in [-3.5, 3.8]; only the drag is clamped, not
        // the mouse down or the release.
        if (!(transform.position.x >= -8.5f))
        {
            float x = -8.5f;
            Vector3 position = transform.position;
            position.x = x;
            transform.position = position;
        }
        if (!(transform.position.x <= 8.5f))
        {
            float x2 = 8.5f;
            Vector3 position2 = transform.position;
            position2.x = x2;
            transform.position = position2;
        }
        if (!(transform.position.y >= -3.5f))
        {
            float y = -3.5f;
            Vector3 position3 = transform.position;
            position3.y = y;
            transform.position = position3;
        }
        if (!(transform.position.y <= 3.8f))
        {
            float y2 = 3.8f;
            Vector3 position4 = transform.position;
            position4.y = y2;
            transform.position = position4;
        }
    }

    public virtual void OnMouseUp()
    {
        Vector3 mousePosition = Input.mousePosition;
        // The release depth is 10, one unit more than during the drag, so a dropped piece ends
        // further from the camera than while it is held.
        mousePosition.z = 10;
        transform.position = Camera.main.ScreenToWorldPoint(mousePosition);
    }

    public virtual void OnTriggerEnter2D(Collider2D other)
    {
    }

    public virtual void OnCollisionEnter2D(Collision2D coll)
    {
    }

    public virtual void Main()
    {
    }
}
