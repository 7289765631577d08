// Stand-in for the Unity engine (not rebuilt): UnityEngine.UI.InputField with the old onValueChange event. No keyboard:
// the field keeps its text and tells its listeners when the text changes.
namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        private string _text = string.Empty;

        public OnChangeEvent onValueChange { get; } = new OnChangeEvent();

        public string text
        {
            get { return _text; }
            set
            {
                value = value ?? string.Empty;
                if (_text == value) return;
                _text = value;
                onValueChange.Invoke(value);
            }
        }
    }
}
