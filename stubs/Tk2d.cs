// Stand-in for the 2D toolkit (tk2dSprite, tk2dButton, tk2dCamera): they hold their state and draw nothing.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public Color color;
}

public class tk2dCamera : MonoBehaviour
{
    public float ZoomFactor = 1;
}

/// <summary>A click on its object while the button is enabled and has a collider to be hit sends messageName to targetObject.</summary>
public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;

    public void Click()
    {
        if (enabled && gameObject.GetComponent<BoxCollider2D>()) targetObject.SendMessage(messageName);
    }
}
