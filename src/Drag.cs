/*
 * Lets an object with a BoxCollider be dragged with the mouse across a plane at its starting depth
 * from the main camera, raising down, move and up events to subscribers. OnMouseDown must run
 * before OnMouseDrag, since it records the depth and grab offset that each drag frame uses. On
 * release the object snaps back to a start position kept in the GameManager singleton. For three
 * object names it also starts a tilt, particles or sound on press and stops them on release.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    /// <summary>
    /// The z of this screen point is the object's distance from the camera, reused so that every
    /// drag point stays at that depth.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Keeps the grab point: if the cursor hits 0.5 units left of the object's centre, the object
    /// stays 0.5 units right of the cursor while dragged.
    /// </summary>
    private Vector3 offset;
    void OnMouseDown()
    {
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        // The shared singleton holds only one start position, so each press overwrites it;
        // OnMouseUp returns the object here.
        GameManager.Instance.drag_start_position = gameObject.transform.position;
        if (gameObject.transform.name == "packet_1")
        {
            // Tilts to 45 degrees around z, linearly over one second.
            iTween.RotateTo(gameObject, iTween.Hash("z", 45, "easetype", iTween.EaseType.linear, "time", 1));
            GameObject.Find("fertilizer_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("fertilizer falling (1)").GetComponent<AudioSource>().Play();
        }
        else if (gameObject.transform.name == "water_bottle")
        {
            GameObject.Find("water_particle").GetComponent<ParticleSystem>().Play();
            // Tilts to -45 degrees around local z, using iTween's default easing and time.
            iTween.RotateTo(gameObject, iTween.Hash("z", -45, "islocal", true));
            GameObject.Find("water shower (1)").GetComponent<AudioSource>().Play();
        }
        else if (gameObject.transform.name == "brush_tool")
        {
            GameObject.Find("spray (1)").GetComponent<AudioSource>().Play();
        }
    }
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Turns the cursor into a world point at the saved depth, then adds the grab offset.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }

    }
    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }


        // Position snaps back at once, while the rotation below eases back to 0.
        gameObject.transform.position = GameManager.Instance.drag_start_position;
        if (gameObject.transform.name == "packet_1")
        {
            iTween.RotateTo(gameObject, iTween.Hash("z", 0, "easetype", iTween.EaseType.linear, "time", 1));
            GameObject.Find("fertilizer_particle").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("fertilizer falling (1)").GetComponent<AudioSource>().Stop();

        }
        else if (gameObject.transform.name == "water_bottle")
        {
            GameObject.Find("water_particle").GetComponent<ParticleSystem>().Stop();
            iTween.RotateTo(gameObject, iTween.Hash("z", 0, "islocal", true));
            GameObject.Find("fertilizer falling (1)").GetComponent<AudioSource>().Stop();

            GameObject.Find("water shower (1)").GetComponent<AudioSource>().Stop();

        }
        else if (gameObject.transform.name == "brush_tool")
        {
            GameObject.Find("spray (1)").GetComponent<AudioSource>().Stop();

        }



    }
}
