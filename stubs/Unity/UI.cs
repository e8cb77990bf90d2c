// Stand-in for the Unity engine (UnityEngine.UI): graphics, text, buttons, toggles, sliders, input fields, scroll views.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    [Serializable]
    public class RectOffset
    {
        public int left;
        public int right;
        public int top;
        public int bottom;

        public RectOffset()
        {
        }

        public RectOffset(int left, int right, int top, int bottom)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }

        public int horizontal => left + right;
        public int vertical => top + bottom;
    }
}

namespace UnityEngine.UI
{
    // Nothing is drawn or laid out: the components hold their state; clicks on Button and Toggle come from the EventSystem.
    public class Graphic : UIBehaviour
    {
        [NonSerialized] Material materialValue;

        public virtual Color color { get; set; } = Color.white;
        public bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform => transform as RectTransform;

        public virtual Material material
        {
            // Unlike Unity, where a graphic without its own material returns the shared default
            // material, this stub makes a new material for each graphic, named after its type.
            get => materialValue ??= new Material(GetType().Name);
            set => materialValue = value;
        }

        public virtual void SetNativeSize()
        {
        }
    }



    public class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        public virtual string text { get; set; } = "";
    }

    public class Image : MaskableGraphic
    {
        float fill = 1;

        public Sprite sprite { get; set; }

        public float fillAmount
        {
            get => fill;
            set => fill = Mathf.Clamp01(value);
        }

        // The sprite's size (a blank placeholder is 100x100).
        public override void SetNativeSize()
        {
            // Unity divides the sprite rect by the pixels-per-unit ratio and sets the anchors
            // together, while this stub copies the rect size as it is.
            if (sprite != null && rectTransform != null)
            {
                rectTransform.sizeDelta = sprite.rect.size;
            }
        }
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;

        public virtual bool IsInteractable() => interactable;
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        /// <summary>
        /// The pointer button is ignored in this stub, as it is in Toggle below, while Unity's
        /// Button and Toggle react only to the left button.
        /// </summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive() && IsInteractable())
            {
                onClick.Invoke();
            }
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        bool on;

        public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
        public ToggleGroup group { get; set; }

        public bool isOn
        {
            get => on;
            set => Set(value, true);
        }

        // As Unity: in a group that does not allow all off, the last toggle on stays on; turning one on turns the others off.
        internal void Set(bool value, bool notify, bool fromGroup = false)
        {
            if (!fromGroup && !value && on && group != null && group.isActiveAndEnabled && !group.allowSwitchOff && !group.ActiveToggles().Any(t => t != this))
            {
                return;
            }
            if (on == value)
            {
                return;
            }
            on = value;
            if (value && group != null && group.isActiveAndEnabled)
            {
                group.NotifyToggleOn(this, notify);
            }
            if (notify)
            {
                onValueChanged.Invoke(value);
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive() && IsInteractable())
            {
                isOn = !isOn;
            }
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        public bool allowSwitchOff { get; set; }

        // The active, enabled toggles that name this group.
        IEnumerable<Toggle> Toggles => EngineLoop.behaviours.OfType<Toggle>().Where(t => t.group == this && !t.destroyed && t.isActiveAndEnabled);

        public void NotifyToggleOn(Toggle toggle, bool sendCallback = true)
        {
            foreach (Toggle other in Toggles.Where(t => t != toggle && t.isOn).ToArray())
            {
                other.Set(false, sendCallback, true);
            }
        }

        public bool AnyTogglesOn() => Toggles.Any(t => t.isOn);

        public IEnumerable<Toggle> ActiveToggles() => Toggles.Where(t => t.isOn).ToArray();

        public void SetAllTogglesOff(bool sendCallback = true)
        {
            foreach (Toggle t in Toggles.ToArray())
            {
                t.Set(false, sendCallback, true);
            }
        }
    }

    public class Slider : Selectable
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float>
        {
        }

        float current;

        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1;
        public bool wholeNumbers { get; set; }

        public float value
        {
            get => current;
            set => Set(value);
        }

        void Set(float input)
        {
            float v = Mathf.Clamp(input, Math.Min(minValue, maxValue), Math.Max(minValue, maxValue));
            if (wholeNumbers)
            {
                v = Mathf.Round(v);
            }
            if (v == current)
            {
                return;
            }
            current = v;
            onValueChanged.Invoke(v);
        }
    }

    public class InputField : Selectable
    {
        [Serializable]
        public class SubmitEvent : UnityEvent<string>
        {
        }

        [Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        string value = "";

        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public Text textComponent { get; set; }

        public string text
        {
            get => value;
            // Unlike Unity, setting the text in this stub applies no character limit, content type
            // or single-line filtering.
            set => SetText(value);
        }

        void SetText(string input)
        {
            input ??= "";
            if (input == value)
            {
                return;
            }
            value = input;
            if (textComponent != null)
            {
                textComponent.text = input;
            }
            onValueChanged.Invoke(input);
        }
    }

    public class ScrollRect : UIBehaviour
    {
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2>
        {
        }

        Vector2 position = new Vector2(0, 1);

        public RectTransform content { get; set; }
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();

        // 0 is the left or bottom end, 1 the right or top end.
        public Vector2 normalizedPosition
        {
            get => position;
            set
            {
                // The position is stored as given: this stub neither clamps it nor moves the
                // content, while Unity derives it from where the content sits.
                if (value == position)
                {
                    return;
                }
                position = value;
                onValueChanged.Invoke(value);
            }
        }

        public float horizontalNormalizedPosition
        {
            get => position.x;
            set => normalizedPosition = new Vector2(value, position.y);
        }

        public float verticalNormalizedPosition
        {
            get => position.y;
            set => normalizedPosition = new Vector2(position.x, value);
        }
    }

    // Layout is not computed: the group holds its settings.
    public class HorizontalLayoutGroup : UIBehaviour
    {
        public RectOffset padding { get; set; } = new RectOffset();
        public float spacing { get; set; }
    }
}
