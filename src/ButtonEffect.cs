using UnityEngine;

[DisallowMultipleComponent]
public class ButtonEffect : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

        // Tilting to +5 first makes the ping-pong swing run evenly between +5 and -5 degrees
        // around the resting angle.
        gameObject.transform.Rotate(new Vector3(0, 0, 5));

        iTween.RotateTo(gameObject, iTween.Hash("z", -5f, "loopType", iTween.LoopType.pingPong,
                        "speed", 45f, "easeType", iTween.EaseType.linear));

    }

    // Update is called once per frame
    void Update()
    {

    }
}
