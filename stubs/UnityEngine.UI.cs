// Stand-in for Unity's UI components (UnityEngine.UI): they hold the state the game's scripts set,
// and the example host prints it. Nothing is drawn.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Image : Behaviour
    {
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Slider : Behaviour
    {
        float current;

        public readonly SliderEvent onValueChanged = new SliderEvent();

        public float value
        {
            get { return current; }
            set
            {
                if (value != current)
                {
                    current = value;
                    onValueChanged.Invoke(value);
                }
            }
        }

        public class SliderEvent
        {
            event Action<float> listeners;

            public void AddListener(Action<float> call)
            {
                listeners += call;
            }

            public void Invoke(float value)
            {
                listeners?.Invoke(value);
            }
        }
    }
}
