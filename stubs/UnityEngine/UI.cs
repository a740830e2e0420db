// Stand-in for UnityEngine.UI: Text, Image and Slider as the scripts use them. Nothing is drawn; host/ prints them.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        public CanvasRenderer canvasRenderer { get; } = new CanvasRenderer();
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Slider : MonoBehaviour
    {
        public class SliderEvent
        {
            readonly List<Action<float>> listeners = new List<Action<float>>();

            public void AddListener(Action<float> call) => listeners.Add(call);

            public void Invoke(float value) => listeners.ForEach(listener => listener(value));
        }

        float min;
        float max = 1;
        float current;
        bool whole;
        public SliderEvent onValueChanged = new SliderEvent();

        public float minValue
        {
            get => min;
            set
            {
                min = value;
                Set(current);
            }
        }

        public float maxValue
        {
            get => max;
            set
            {
                max = value;
                Set(current);
            }
        }

        public bool wholeNumbers
        {
            get => whole;
            set
            {
                whole = value;
                Set(current);
            }
        }

        public float value
        {
            get => current;
            set => Set(value);
        }

        // Clamped to [min, max] (min wins when they cross), rounded for whole numbers; listeners hear a change.
        void Set(float input)
        {
            // When min exceeds max, Unity's Mathf.Clamp instead gives max for any input at or
            // above min.
            float clamped = Math.Max(min, Math.Min(max, input));
            if (whole)
            {
                clamped = MathF.Round(clamped);
            }
            if (clamped != current)
            {
                current = clamped;
                onValueChanged.Invoke(clamped);
            }
        }
    }
}
