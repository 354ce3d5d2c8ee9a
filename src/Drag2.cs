/*
 * Works as Drag does, but tests the sprite's position against the renderer bounds of rect2 and
 * dispatches by name to the routines of GameManager2 on Gamemanager2. The tool names it matches
 * carry a 1 or 2 suffix, so each scene object needs exactly those names.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider2D))]
[DisallowMultipleComponent]
public class Drag2 : MonoBehaviour
{

    private float my1;
    private float my2;
    public GameObject rect2;
    private Vector3 screenPoint;
    private Vector3 offset;
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    /// <summary>
    /// This static belongs to Drag2 alone: it is shared by all Drag2 instances and is separate from
    /// the one in Drag.
    /// </summary>
    public static Vector2 setPosOnUP;
    /// <summary>
    /// Resets the sprite found by name to opaque white, halts this object's tween, restores unit
    /// scale and lifts it to sorting order 20, above the 11 that OnMouseUp sets.
    /// </summary>
    void puser(string s)
    {
        GameObject.Find(s).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

        iTween.Pause(gameObject);
        gameObject.transform.localScale = new Vector2(1f, 1f);
        gameObject.GetComponent<Renderer>().sortingOrder = 20;
    }
    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        setPosOnUP = gameObject.transform.position;
        if (ActionDownEvent != null) ActionDownEvent();


    }
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = curPosition;


        // Each bound is looked up through GameObject.Find, which searches the scene by name, and
        // the inner checks run only when the outer ones pass.
        if (curPosition.x > GameObject.Find("rect2").GetComponent<Renderer>().bounds.min.x)
        {
            if (curPosition.x < GameObject.Find("rect2").GetComponent<Renderer>().bounds.max.x)
            {
                if (curPosition.y > GameObject.Find("rect2").GetComponent<Renderer>().bounds.min.y)
                {
                    if (curPosition.y < GameObject.Find("rect2").GetComponent<Renderer>().bounds.max.y)
                    {
                        // Names are compared exactly, including spaces and case.
                        if (this.gameObject.name == "water bottel1")
                        {
                            StartCoroutine(GameObject.Find("Gamemanager2").GetComponent<GameManager2>().level1spray(this.gameObject));
                        }
                        if (this.gameObject.name == "comb1")
                        {
                            StartCoroutine(GameObject.Find("Gamemanager2").GetComponent<GameManager2>().level1comb(this.gameObject));
                        }
                        if (this.gameObject.name == "sisser2")
                        {
                            // The string overload takes a method name, so a misspelt name surfaces
                            // only at run time.
                            GameObject.Find("Gamemanager2").GetComponent<GameManager2>().StartCoroutine("level1scissor");
                        }
                        if (this.gameObject.name == "hair dry1")
                        {
                            GameObject.Find("Gamemanager2").GetComponent<GameManager2>().StartCoroutine("level1hairDry");
                        }
                        if (this.gameObject.name == "hair color1")
                        {
                            GameObject.Find("Gamemanager2").GetComponent<GameManager2>().StartCoroutine("level1hairColor");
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
        // Snaps back to the position saved at the latest press of any Drag2, then resumes the
        // tween and drops the sorting order back to 11.
        gameObject.transform.position = setPosOnUP;
        iTween.Resume(gameObject);
        gameObject.GetComponent<Renderer>().sortingOrder = 11;
        if (ActionUpEvent != null) ActionUpEvent();
    }
}
