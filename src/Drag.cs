/*
 * Lets a tool sprite be dragged with the mouse and, while its world position lies inside the
 * renderer bounds of the object named rect, starts the GameManager routine that matches the tool's
 * own name. OnMouseDown stores the grab offset and start position, OnMouseDrag moves the sprite
 * and dispatches, and OnMouseUp returns it to the start position. Each handler raises its event
 * after its own work.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider2D))]
[DisallowMultipleComponent]
public class Drag : MonoBehaviour
{

    private float my1;
    private float my2;
    public GameObject Rect1;
    private Vector3 screenPoint;
    private Vector3 offset;
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    /// <summary>
    /// Static, so every Drag instance shares one return point; each press overwrites it before
    /// OnMouseUp reads it.
    /// </summary>
    public static Vector2 setPosOnUP;
    void puser(string s)
    {
        GameObject.Find(s).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

        iTween.Pause(gameObject);
        gameObject.transform.localScale = new Vector2(1f, 1f);
        gameObject.GetComponent<Renderer>().sortingOrder = 20;
    }
    void OnMouseDown()
    {
        // Offset from the cursor to the sprite in world space, so the grabbed point stays under
        // the cursor rather than the pivot jumping to it.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        setPosOnUP = gameObject.transform.position;
        if (ActionDownEvent != null) ActionDownEvent();


    }
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = curPosition;


        // The comparisons are strict, so a point exactly on an edge counts as outside. The test
        // runs on every drag frame, so the matching routine starts again each frame the tool stays
        // inside.
        if (curPosition.x > GameObject.Find("rect").GetComponent<Renderer>().bounds.min.x)
        {
            if (curPosition.x < GameObject.Find("rect").GetComponent<Renderer>().bounds.max.x)
            {
                if (curPosition.y > GameObject.Find("rect").GetComponent<Renderer>().bounds.min.y)
                {
                    if (curPosition.y < GameObject.Find("rect").GetComponent<Renderer>().bounds.max.y)
                    {
                        if (this.gameObject.name == "water bottel")
                        {
                            // Water bottle and comb routines run on this component, so they stop
                            // if this game object is deactivated or destroyed. The other three are
                            // started by name on the GameManager itself.
                            StartCoroutine(GameObject.Find("Gamemanager1").GetComponent<GameManager>().level1spray(this.gameObject));
                        }
                        if (this.gameObject.name == "comb")
                        {
                            StartCoroutine(GameObject.Find("Gamemanager1").GetComponent<GameManager>().level1comb(this.gameObject));
                        }
                        if (this.gameObject.name == "sisser")
                        {
                            GameObject.Find("Gamemanager1").GetComponent<GameManager>().StartCoroutine("level1scissor");
                        }
                        if (this.gameObject.name == "hair dry")
                        {
                            GameObject.Find("Gamemanager1").GetComponent<GameManager>().StartCoroutine("level1hairDry");
                        }
                        if (this.gameObject.name == "hair color")
                        {
                            GameObject.Find("Gamemanager1").GetComponent<GameManager>().StartCoroutine("level1hairColor");
                        }


                    }
                }

            }

        }

        if (ActionMoveEvent != null) ActionMoveEvent();
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        gameObject.transform.position = setPosOnUP;
        iTween.Resume(gameObject);
        gameObject.GetComponent<Renderer>().sortingOrder = 11;
        if (ActionUpEvent != null) ActionUpEvent();
    }
}
