// Stand-in for the Unity engine (UnityEngine.EventSystems): pointer events, EventTrigger and the EventSystem's clicks.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() => isActiveAndEnabled;
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
            currentInputModule = eventSystem;
        }

        /// <summary>
        /// Here this holds the EventSystem passed to the constructor. In Unity, currentInputModule
        /// is a BaseInputModule taken from the event system.
        /// </summary>
        public EventSystem currentInputModule { get; }
        public bool used { get; private set; }

        public void Use()
        {
            used = true;
        }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton
        {
            Left,
            Right,
            Middle
        }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        public Vector2 position { get; set; }
        public Vector2 pressPosition { get; set; }
        public InputButton button { get; set; }
        public int pointerId { get; set; } = -1;
        public int clickCount { get; set; }
        public bool eligibleForClick { get; set; }
        public GameObject pointerEnter { get; set; }
        public GameObject pointerPress { get; set; }
        public GameObject rawPointerPress { get; set; }
    }

    /// <summary>
    /// Only the first six of Unity's trigger types exist here, with the same numbers Unity gives
    /// them. Drop, Scroll, BeginDrag, Submit and the others are absent.
    /// </summary>
    public enum EventTriggerType
    {
        PointerEnter = 0,
        PointerExit = 1,
        PointerDown = 2,
        PointerUp = 3,
        PointerClick = 4,
        Drag = 5
    }

    public class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler,
        IPointerClickHandler, IDragHandler
    {
        [Serializable]
        public class TriggerEvent : UnityEvent<BaseEventData>
        {
        }

        [Serializable]
        public class Entry
        {
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            public TriggerEvent callback = new TriggerEvent();
        }

        // Filled by code at run time, so a copy starts without entries.
        [NonSerialized] List<Entry> entries = new List<Entry>();

        /// <summary>
        /// Unity serializes these entries, so Instantiate copies them there. Here they live only on
        /// the object that was filled.
        /// </summary>
        public List<Entry> triggers
        {
            get => entries ??= new List<Entry>();
            set => entries = value;
        }

        internal bool Handles(params EventTriggerType[] ids) => triggers.Any(e => ids.Contains(e.eventID));

        void Execute(EventTriggerType id, BaseEventData eventData)
        {
            foreach (Entry e in triggers.ToArray())
            {
                if (e.eventID == id)
                {
                    e.callback?.Invoke(eventData);
                }
            }
        }

        public virtual void OnPointerEnter(PointerEventData eventData) => Execute(EventTriggerType.PointerEnter, eventData);
        public virtual void OnPointerExit(PointerEventData eventData) => Execute(EventTriggerType.PointerExit, eventData);
        public virtual void OnPointerDown(PointerEventData eventData) => Execute(EventTriggerType.PointerDown, eventData);
        public virtual void OnPointerUp(PointerEventData eventData) => Execute(EventTriggerType.PointerUp, eventData);
        public virtual void OnPointerClick(PointerEventData eventData) => Execute(EventTriggerType.PointerClick, eventData);
        public virtual void OnDrag(PointerEventData eventData) => Execute(EventTriggerType.Drag, eventData);
    }

    public class EventSystem : UIBehaviour
    {
        static EventSystem currentSystem;

        // The scene's event system; one is made (kept across scenes) when there is none.
        public static EventSystem current
        {
            get
            {
                // Unity returns null when no event system exists. This stub instead builds one on
                // first read and keeps it across scene loads.
                if (currentSystem == null)
                {
                    var go = new GameObject("EventSystem");
                    DontDestroyOnLoad(go);
                    currentSystem = go.AddComponent<EventSystem>();
                }
                return currentSystem;
            }
            set => currentSystem = value;
        }

        void OnEnable()
        {
            currentSystem = this;
        }

        // True from a click until its release has been seen by Input.
        public bool IsPointerOverGameObject() => Input.pointerTarget != null;

        /// <summary>
        /// The pointerId is ignored here, so every pointer gives the same answer as the call
        /// without an id.
        /// </summary>
        public bool IsPointerOverGameObject(int pointerId) => IsPointerOverGameObject();

        static IEnumerable<T> Handlers<T>(GameObject go) => go.components.OfType<T>().Where(c => !(c is Behaviour b) || b.isActiveAndEnabled);

        static GameObject HandlerUp<T>(GameObject start)
        {
            for (Transform t = start.transform; t != null; t = t.parent)
            {
                if (Handlers<T>(t.gameObject).Any())
                {
                    return t.gameObject;
                }
            }
            return null;
        }

        static void Send<T>(GameObject go, Action<T> call)
        {
            foreach (T handler in Handlers<T>(go).ToArray())
            {
                try
                {
                    call(handler);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        // Whether a click on the object would reach an enabled, interactable handler on it.
        internal static bool TakesClicks(GameObject go)
        {
            return go.components.Any(c => (c is IPointerClickHandler || c is IPointerDownHandler || c is IPointerUpHandler)
                && (!(c is Behaviour b) || b.isActiveAndEnabled)
                && (!(c is UI.Selectable s) || s.IsInteractable())
                && (!(c is EventTrigger et) || et.Handles(EventTriggerType.PointerClick, EventTriggerType.PointerDown, EventTriggerType.PointerUp)));
        }

        // A pointer click on the object; false when no enabled, interactable handler on it or above it took the press.
        internal static bool Click(GameObject target)
        {
            Camera cam = Camera.main;
            Vector3 screen = cam != null ? cam.WorldToScreenPoint(target.transform.position)
                : target.transform.position + new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
            var data = new PointerEventData(current)
            {
                position = screen,
                pressPosition = screen,
                pointerEnter = target,
                rawPointerPress = target,
                clickCount = 1,
                eligibleForClick = true
            };
            Input.Click(screen, target);
            var chain = new List<GameObject>();
            for (Transform t = target.transform; t != null; t = t.parent)
            {
                chain.Add(t.gameObject);
            }
            foreach (GameObject g in chain)
            {
                Send<IPointerEnterHandler>(g, h => h.OnPointerEnter(data));
            }
            GameObject press = HandlerUp<IPointerDownHandler>(target);
            if (press != null)
            {
                Send<IPointerDownHandler>(press, h => h.OnPointerDown(data));
            }
            GameObject click = HandlerUp<IPointerClickHandler>(target);
            press = press ?? click;
            data.pointerPress = press;
            // Whether it takes the click is seen before the handlers run: a handler may hide the object it was clicked on.
            bool taken = press != null && TakesClicks(press);
            if (press != null)
            {
                Send<IPointerUpHandler>(press, h => h.OnPointerUp(data));
            }
            if (click != null && click == press)
            {
                Send<IPointerClickHandler>(click, h => h.OnPointerClick(data));
            }
            foreach (GameObject g in chain)
            {
                Send<IPointerExitHandler>(g, h => h.OnPointerExit(data));
            }
            return taken;
        }
    }
}
