// Stand-in for Unity's UnityEngine.UI.Selectable, Button, Toggle, ToggleGroup and ScrollRect: widgets that keep their
// state and draw nothing. Button.onClick fires only when something invokes it (the host does, for a click); a Toggle
// fires onValueChanged when isOn changes, and turning one on in a ToggleGroup switches the others of the group off.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;

        /// <summary>
        /// Only the interactable flag counts here. Unity's Selectable also returns false while a
        /// parent CanvasGroup blocks interaction.
        /// </summary>
        public bool IsInteractable()
        {
            return interactable;
        }
    }

    public class Button : Selectable
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }

    public class Toggle : Selectable
    {
        private bool isOnValue;
        private ToggleGroup groupValue;

        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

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
            set { Set(value); }
        }

        internal void Set(bool value)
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
            // When a group that may not be left empty keeps this toggle on against a request to
            // turn it off, no event fires here. Unity's Toggle still invokes onValueChanged, with
            // true, in that case.
            if (isOnValue == value)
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
            return toggles.FindAll(t => t != null && t.isOn);
        }

        internal bool AnyTogglesOn()
        {
            return toggles.Exists(t => t != null && t.isOn);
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
                    t.Set(false);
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
