// Stand-in for the engine's UI types (UnityEngine.UI): they hold their state and draw nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;

        /// <summary>Kept between 0 and 1, as the engine does.</summary>
        public float fillAmount
        {
            get => fill;
            set => fill = Math.Clamp(value, 0, 1);
        }
    }

    public class Text : Behaviour { }

    public class Button : Behaviour
    {
        public bool interactable = true;
        /// <summary>Filled by the scene; run on a click while the button is interactable.</summary>
        public readonly List<Action> onClick = new List<Action>();

        public void Click()
        {
            if (interactable) onClick.ForEach(action => action());
        }
    }
}
