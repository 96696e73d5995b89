// Stand-in for the Unity engine: events and UI as data. A Button's onClick runs its listeners as a
// tap would; texts and images keep what the scripts set.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
    /// <summary>
    /// Imitates Unity's event and UI types as plain data: an event runs its scene-bound calls first
    /// and then its runtime listeners. A graphic's setters here only store the value, unlike Unity,
    /// where setting a graphic's color or a text's text also marks it for redraw.
    /// </summary>
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>A call bound in the scene (the inspector's OnClick list); cloned with its object.</summary>
    [Serializable]
    internal class PersistentCall
    {
        public Object target;
        public string methodName;
        public object argument;
        public bool hasArgument;

        public void Invoke()
        {
            if (target == null) return;
            MonoBehaviour mb = target as MonoBehaviour;
            if (mb != null && !hasArgument)
            {
                Engine.CallMessage(mb, methodName);
                return;
            }
            MethodInfo m = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                hasArgument ? new[] { argument.GetType() } : Type.EmptyTypes, null);
            if (m == null) return;
            try
            {
                m.Invoke(target, hasArgument ? new[] { argument } : new object[0]);
            }
            catch (TargetInvocationException e)
            {
                Engine.Report(e.InnerException ?? e);
            }
        }
    }

    [Serializable]
    public abstract class UnityEventBase
    {
        [SerializeField] internal List<PersistentCall> persistentCalls = new List<PersistentCall>();

        public int GetPersistentEventCount() { return persistentCalls.Count; }

        /// <summary>Binds a public method of an object as a scene does; not Unity API, used by the example.</summary>
        public void AddPersistentListener(Object target, string methodName)
        {
            persistentCalls.Add(new PersistentCall { target = target, methodName = methodName });
        }

        public void AddPersistentListener(Object target, string methodName, object argument)
        {
            persistentCalls.Add(new PersistentCall { target = target, methodName = methodName, argument = argument, hasArgument = true });
        }

        protected void InvokePersistent()
        {
            foreach (PersistentCall call in persistentCalls.ToArray()) call.Invoke();
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        [NonSerialized] private List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveListener(UnityAction call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }

        public void Invoke()
        {
            InvokePersistent();
            foreach (UnityAction a in listeners.ToArray())
            {
                try
                {
                    a();
                }
                catch (Exception e)
                {
                    Engine.Report(e);
                }
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }

    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position { get; set; }
    }

    public interface IEventSystemHandler { }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    public abstract class Graphic : UIBehaviour
    {
        private Color m_Color = Color.white;
        public virtual Color color { get { return m_Color; } set { m_Color = value; } }
        public bool raycastTarget { get; set; } = true;
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        private string m_Text = "";
        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
        public Sprite overrideSprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return m_OnClick; }
            set { m_OnClick = value; }
        }

        /// <summary>A tap: runs onClick when the button is active and interactable.</summary>
        public void Press()
        {
            if (isActiveAndEnabled && interactable) m_OnClick.Invoke();
        }
    }
}
