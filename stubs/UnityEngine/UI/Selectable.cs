// Stand-in for Unity's UnityEngine.UI.Selectable, Button, Toggle and ToggleGroup: widgets that keep their state and
// draw nothing. Button.onClick fires only when something invokes it (the host does, for a click); a Toggle fires
// onValueChanged when isOn changes, and turning one on in a ToggleGroup switches the others of the group off.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;

        // Interactable, and no CanvasGroup above it turns interaction off.
        public virtual bool IsInteractable()
        {
            if (!interactable)
            {
                return false;
            }
            for (Transform t = transform; t != null; t = t.parent)
            {
                CanvasGroup group = t.GetComponent<CanvasGroup>();
                if (group != null && group.enabled && !group.interactable)
                {
                    return false;
                }
            }
            return true;
        }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        private ButtonClickedEvent onClickValue = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return onClickValue; }
            set { onClickValue = value; }
        }
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        private bool isOnValue;
        private ToggleGroup groupValue;

        public ToggleEvent onValueChanged = new ToggleEvent();

        public ToggleGroup group
        {
            get { return groupValue; }
            set
            {
                if (groupValue != null)
                {
                    groupValue.UnregisterToggle(this);
                }
                groupValue = value;
                if (groupValue != null && isActiveAndEnabled)
                {
                    groupValue.RegisterToggle(this);
                    if (isOnValue)
                    {
                        groupValue.NotifyToggleOn(this);
                    }
                }
            }
        }

        public bool isOn
        {
            get { return isOnValue; }
            set { Set(value, true); }
        }

        internal void Set(bool value, bool sendCallback)
        {
            if (isOnValue == value)
            {
                return;
            }
            isOnValue = value;
            if (groupValue != null && isActiveAndEnabled)
            {
                // A group that may not be left empty keeps its last toggle on.
                if (isOnValue || (!groupValue.AnyTogglesOn() && !groupValue.allowSwitchOff))
                {
                    isOnValue = true;
                    groupValue.NotifyToggleOn(this);
                }
            }
            if (sendCallback && isOnValue == value)
            {
                onValueChanged.Invoke(isOnValue);
            }
        }

        private void OnEnable()
        {
            if (groupValue != null)
            {
                groupValue.RegisterToggle(this);
                if (isOnValue)
                {
                    groupValue.NotifyToggleOn(this);
                }
            }
        }

        private void OnDisable()
        {
            if (groupValue != null)
            {
                groupValue.UnregisterToggle(this);
            }
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        private readonly List<Toggle> toggles = new List<Toggle>();

        public bool allowSwitchOff { get; set; }

        public IEnumerable<Toggle> ActiveToggles()
        {
            List<Toggle> on = new List<Toggle>();
            foreach (Toggle t in toggles)
            {
                if (t != null && t.isOn)
                {
                    on.Add(t);
                }
            }
            return on;
        }

        internal bool AnyTogglesOn()
        {
            foreach (Toggle t in toggles)
            {
                if (t != null && t.isOn)
                {
                    return true;
                }
            }
            return false;
        }

        internal void RegisterToggle(Toggle toggle)
        {
            if (!toggles.Contains(toggle))
            {
                toggles.Add(toggle);
            }
        }

        internal void UnregisterToggle(Toggle toggle)
        {
            toggles.Remove(toggle);
        }

        internal void NotifyToggleOn(Toggle toggle)
        {
            foreach (Toggle t in toggles.ToArray())
            {
                if (t != toggle && t != null)
                {
                    t.Set(false, true);
                }
            }
        }
    }

    public class ScrollRect : UIBehaviour
    {
        public float horizontalNormalizedPosition { get; set; }

        public float verticalNormalizedPosition { get; set; }
    }
}
